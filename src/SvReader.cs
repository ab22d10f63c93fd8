using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;



namespace svTreeDB
{
    // 区切り値ファイルを1レコードずつ読み込みます
    class SvReader : StreamReader
    {
        // 区切り文字 (\t などのエスケープで指定できます。空の時は1行全体が1項目)
        public string Delimiter = ",";

        // true の時は Excel 準拠のダブルクォートによるエスケープ
        public bool Escape = true;

        public SvReader(string pPath, Encoding pEncoding) : base(pPath, pEncoding)
        {
        }

        public string[] ReadLineSv()
        {
            string vDelimiter = Regex.Unescape(Delimiter);
            if (Escape == false || vDelimiter.Length == 0)
            {
                string vLine = ReadLine() ?? "";
                return (vDelimiter.Length == 0) ? (new string[] { vLine }) : (vLine.Split(vDelimiter));
            }

            List<string> vFields = new List<string>();
            StringBuilder vField = new StringBuilder();
            bool vFieldStart = true;
            bool vQuoted = false;
            int vUnquotedStart = 0;
            for (int vChar = Read(); 0 <= vChar; vChar = Read())
            {
                if (vQuoted)
                {
                    if (vChar != '"')
                    {
                        vField.Append((char)vChar);
                    }
                    else if (Peek() == '"')
                    {
                        vField.Append((char)Read());
                    }
                    else
                    {
                        vQuoted = false;
                        vUnquotedStart = vField.Length;
                    }
                }
                else if (vChar == '"' && vFieldStart)
                {
                    vQuoted = true;
                }
                else if (vChar == '\r' || vChar == '\n')
                {
                    if (vChar == '\r' && Peek() == '\n')
                    {
                        Read();
                    }
                    break;
                }
                else
                {
                    vField.Append((char)vChar);
                    if (vDelimiter.Length <= (vField.Length - vUnquotedStart) && vField.ToString(vField.Length - vDelimiter.Length, vDelimiter.Length) == vDelimiter)
                    {
                        vField.Length -= vDelimiter.Length;
                        vFields.Add(vField.ToString());
                        vField.Clear();
                        vUnquotedStart = 0;
                        vFieldStart = true;
                        continue;
                    }
                }
                vFieldStart = false;
            }
            vFields.Add(vField.ToString());
            return vFields.ToArray();
        }
    }
}
