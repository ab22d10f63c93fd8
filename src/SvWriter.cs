using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;



namespace svTreeDB
{
    // 区切り値ファイルに1レコードずつ書き込みます
    class SvWriter : StreamWriter
    {
        // 区切り文字 (\t などのエスケープで指定できます。空の時は項目をそのまま連結)
        public string Delimiter = ",";

        // true の時は Excel 準拠のダブルクォートによるエスケープ
        public bool Escape = true;

        public SvWriter(string pPath, bool pAppend, Encoding pEncoding) : base(pPath, pAppend, pEncoding)
        {
        }

        public void WriteLineSv(string[] pFields)
        {
            string vDelimiter = Regex.Unescape(Delimiter);
            WriteLine(string.Join(vDelimiter, Escape ? (pFields.Select(pField => EscapeField(pField, vDelimiter))) : (pFields)));
        }

        static string EscapeField(string pField, string pDelimiter)
        {
            if ((0 < pDelimiter.Length && pField.Contains(pDelimiter)) || 0 <= pField.IndexOfAny(new char[] { '"', '\r', '\n' }))
            {
                return "\"" + pField.Replace("\"", "\"\"") + "\"";
            }
            return pField;
        }
    }
}
