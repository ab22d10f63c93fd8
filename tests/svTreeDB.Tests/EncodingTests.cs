using System.IO;
using System.Text;
using Xunit;

namespace svTreeDB.Tests
{
    // エンコーディングの自動判定と指定
    public class EncodingTests
    {
        const string cText = "コード,名前\n1,東京都千代田区丸の内一丁目\n2,大阪府大阪市北区梅田三丁目\n";

        [Fact]
        public void InsertDetectsShiftJisAndUtf8()
        {
            using (Workspace vWs = new Workspace())
            {
                foreach (Encoding vEncoding in new[] { Encoding.GetEncoding("shift_jis"), new UTF8Encoding(false) })
                {
                    File.Delete(vWs.PathOf("x.db"));
                    Assert.Equal(0, vWs.Run("-c", "insert", "-isv", vWs.Write("in.csv", cText, vEncoding), "-odb", vWs.PathOf("x.db")));
                    Assert.Equal(cText, vWs.Select("x.db"));
                }
            }
        }

        [Fact]
        public void SelectWritesTheNamedEncoding()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Run("-c", "insert", "-isv", vWs.Write("in.csv", cText), "-odb", vWs.PathOf("x.db"), "-encoding", "UTF8"));
                Assert.StartsWith("\uFEFFコード", vWs.Select("x.db", "-encoding", "utf-8wb"));

                Assert.Equal(0, vWs.Run("-c", "select", "-idb", vWs.PathOf("x.db"), "-osv", vWs.PathOf("e.csv"), "-encoding", "euc-jp"));
                Assert.Equal(Encoding.GetEncoding(51932).GetBytes(cText), File.ReadAllBytes(vWs.PathOf("e.csv")));

                Assert.Equal(0, vWs.Run("-c", "select", "-idb", vWs.PathOf("x.db"), "-osv", vWs.PathOf("s.csv")));
                Assert.Equal(cText, vWs.Read("s.csv", Encoding.GetEncoding("shift_jis")));

                Assert.Equal(5, vWs.Run("-c", "select", "-idb", vWs.PathOf("x.db"), "-osv", vWs.PathOf("b.csv"), "-encoding", "bogus"));
            }
        }
    }
}
