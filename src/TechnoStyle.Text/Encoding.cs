using System.Text.RegularExpressions;



namespace TechnoStyle.Text
{
    public static class Encoding
    {
        // エンコーディング名から System.Text.Encoding を返します (大文字小文字は区別しません)
        // utf-8 はBOM無し utf-8wb はBOM有り、utf-16 と utf-16be は常にBOM有り
        public static System.Text.Encoding GetEncoding(string pName)
        {
            string vName = pName.ToLower();
            if (Regex.IsMatch(vName, "^(shift[_-]?|s)jis$"))
            {
                return System.Text.Encoding.GetEncoding(932);
            }
            if (Regex.IsMatch(vName, "^utf[_-]?8$"))
            {
                return new System.Text.UTF8Encoding(false);
            }
            if (Regex.IsMatch(vName, "^utf[_-]?8wb$"))
            {
                return new System.Text.UTF8Encoding(true);
            }
            if (Regex.IsMatch(vName, "^utf[_-]?16$"))
            {
                return new System.Text.UnicodeEncoding(false, true);
            }
            if (Regex.IsMatch(vName, "^utf[_-]?16be$"))
            {
                return new System.Text.UnicodeEncoding(true, true);
            }
            if (vName == "jis" || vName == "iso-2022-jp")
            {
                return System.Text.Encoding.GetEncoding(50220);
            }
            if (Regex.IsMatch(vName, "^euc([_-]?jp)?$"))
            {
                return System.Text.Encoding.GetEncoding(51932);
            }
            return System.Text.Encoding.GetEncoding(pName);
        }
    }
}
