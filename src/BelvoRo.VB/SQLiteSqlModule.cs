using System;
using System.Globalization;

namespace svTreeDB.BelvoRo.VB
{
    // SQLite 用の値のエスケープ
    public class SQLiteSqlModule : SqlModuleInterface
    {
        public string EscapeNumeric(string aValue)
        {
            return decimal.Parse(aValue, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        public string EscapeString(string aValue)
        {
            return "'" + aValue.Replace("'", "''") + "'";
        }

        // aLikeFormat は {0} を値とする like のパターン ("{0}%" など)、省略時は値のみ
        public string EscapeLike(string aValue, string aLikeFormat = "")
        {
            string vValue = aValue.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
            return EscapeString((0 < aLikeFormat.Length) ? (string.Format(aLikeFormat, vValue)) : (vValue)) + " escape '\\'";
        }

        public string EscapeDateTime(string aValue)
        {
            return EscapeString(DateTime.Parse(aValue, CultureInfo.InvariantCulture).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
        }
    }
}
