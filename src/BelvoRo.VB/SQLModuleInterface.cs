using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace svTreeDB.BelvoRo.VB
{
    public interface SqlModuleInterface
    {
        string EscapeNumeric(string aValue);
        string EscapeString(string aValue);
        string EscapeLike(string aValue, string aLikeFormat = "");
        string EscapeDateTime(string aValue);
    }
}
