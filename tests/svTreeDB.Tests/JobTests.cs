using System.Text;
using Xunit;

namespace svTreeDB.Tests
{
    // 各コマンドを利用者が入力する引数で実行します
    public class JobTests
    {
        const string cInput = "code,name,price\na1,Apple,120\nb2,Banana,80\nc3,Cherry,9\n";

        static Workspace Inserted()
        {
            Workspace vWs = new Workspace();
            Assert.Equal(0, vWs.Run("-c", "insert", "-isv", vWs.Write("in.csv", cInput), "-odb", vWs.PathOf("x.db"), "-tl", "1", "-dsl", "2", "-primarykey", "f1", "-numeric", "f3"));
            return vWs;
        }

        [Fact]
        public void HelpPrintsTheUsage()
        {
            using (Workspace vWs = new Workspace())
            {
                foreach (string[] vArgs in new[] { new string[0], new[] { "-?" } })
                {
                    Assert.Equal(0, vWs.Run(out string vConsole, vArgs));
                    Assert.StartsWith("=====", vConsole);
                    Assert.Contains("sv & TreeDB", vConsole);
                    Assert.Contains("-c insert -isv", vConsole);
                }
            }
        }

        [Fact]
        public void ExitCodeListPrintsEveryCode()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Run(out string vConsole, "-ec"));
                Assert.Contains("対象外のスイッチが指定されています。", vConsole);
                Assert.DoesNotContain("-c insert -isv", vConsole);
            }
        }

        [Fact]
        public void InsertFromFileKeepsTitleAndRecords()
        {
            using (Workspace vWs = Inserted())
            {
                Assert.Equal("code,name,price\na1,Apple,120\nb2,Banana,80\nc3,Cherry,9\n", vWs.Select("x.db", "-ot"));
                Assert.Equal("2,a1\n3,b2\n4,c3\n", vWs.Select("x.db", "-orn", "-ofl", "f1"));
            }
        }

        [Fact]
        public void InsertFromValueList()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Run("-c", "insert", "-ivl", "a", "b c", "-odb", vWs.PathOf("x.db")));
                Assert.Equal(0, vWs.Run("-c", "insert", "-ivl", "d", "-odb", vWs.PathOf("x.db")));
                Assert.Equal("1,a,b c\n2,d\n", vWs.Select("x.db", "-orn"));
            }
        }

        [Fact]
        public void SelectWithWhereOrderByAndLimit()
        {
            using (Workspace vWs = Inserted())
            {
                Assert.Equal("code,name,price\nc3,Cherry,9\nb2,Banana,80\n", vWs.Select("x.db", "-ot", "-where", "f1 <> {0}", "a1", "-orderby", "f3", "asc", "-limit", "2"));
                Assert.Equal("", vWs.Select("none.db", "-ot"));
            }
        }

        [Fact]
        public void UpdateSetsTheChosenRecords()
        {
            using (Workspace vWs = Inserted())
            {
                Assert.Equal(0, vWs.Run("-c", "update", "-idb", vWs.PathOf("x.db"), "-where", "f1 = {0}", "b2", "-set", "f2", "Blueberry"));
                Assert.Equal("a1,Apple,120\nb2,Blueberry,80\nc3,Cherry,9\n", vWs.Select("x.db"));
            }
        }

        [Fact]
        public void DeleteRemovesTheChosenRecords()
        {
            using (Workspace vWs = Inserted())
            {
                Assert.Equal(0, vWs.Run("-c", "delete", "-idb", vWs.PathOf("x.db"), "-where", "f1 = {0}", "a1"));
                Assert.Equal("b2,Banana,80\nc3,Cherry,9\n", vWs.Select("x.db"));
            }
        }

        [Fact]
        public void ResultFileHoldsTheExitCode()
        {
            using (Workspace vWs = Inserted())
            {
                Encoding vShiftJis = Encoding.GetEncoding("shift_jis");
                Assert.Equal(2, vWs.Run("-c", "bogus", "-z", vWs.PathOf("z/result.txt"), "-zmf", "-zof"));
                Assert.Equal("2\r\nコマンドは insert, select, update, delete の何れかを指定してください。 [bogus]\n", vWs.Read("z/result.txt", vShiftJis));

                Assert.Equal(1, vWs.Run("-c", "select", "-z", vWs.PathOf("none/result.txt")));

                Assert.Equal(0, vWs.Run("-c", "select", "-idb", vWs.PathOf("x.db"), "-osv", vWs.PathOf("o.csv"), "-z", vWs.PathOf("z/result.txt"), "-zof"));
                Assert.Equal("0\n", vWs.Read("z/result.txt", vShiftJis));
            }
        }

        [Fact]
        public void SwitchesAreParsedAsTheHelpSays()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(37, vWs.Run(out string vConsole, "-c", "select", "-bogus"));
                Assert.Contains("-bogus", vConsole);

                // 値が - で始まっても対象外のスイッチでなければ値、スイッチ名は大文字小文字を区別しない
                Assert.Equal(0, vWs.Run("-c", "insert", "-ivl", "a", "-5", "-odb", vWs.PathOf("x.db"), "-primaryKey", "f2"));
                Assert.Equal(0, vWs.Run("-c", "insert", "-ivl", "b", "-5", "-odb", vWs.PathOf("x.db")));
                Assert.Equal("b,-5\n", vWs.Select("x.db", "-set", "f3", "-x", "-ofl", "-f2"));
            }
        }
    }
}
