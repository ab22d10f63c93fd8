using System.Globalization;
using System.Text;
using svTreeDB.BelvoRo.VB;
using Xunit;

namespace svTreeDB.Tests
{
    // TreeDB への登録、検索、変更、削除の規則
    public class TreeDBTests
    {
        // 最初のレコードの作成日時を2000年にします
        static void AgeFirstRecord(Workspace pWs)
        {
            TreeDBClass vData = new TreeDBClass(pWs.PathOf("x.db"), 256).get_Thread("data");
            vData.get_Thread(vData.Keys()[0]).AddData("2000/01/01 00:00:00", "insertDateTime");
        }

        [Fact]
        public void InsertWithPrimaryKeyUpdatesRecordsInPlace()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Insert("a,1\nb,2\n", "-primarykey", "f1"));
                AgeFirstRecord(vWs);
                Assert.Equal(0, vWs.Insert("a,10\nc,3\n", "-primarykey", "f2"));

                Assert.Equal("1,a,10\n2,b,2\n3,c,3\n", vWs.Select("x.db", "-orn"));
                Assert.Equal("a,10\n", vWs.Select("x.db", "-whereinsertdate", "year(1)"));
            }
        }

        [Fact]
        public void InsertNumbersOnFromTheLastRecordThread()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Insert("a\n"));
                new TreeDBClass(vWs.PathOf("x.db"), 256).get_Thread("data").AddData("x", "note");
                Assert.Equal(0, vWs.Insert("b\n"));
                Assert.Equal(0, vWs.Insert("c\n"));
                Assert.Equal("1,a\n2,b\n3,c\n", vWs.Select("x.db", "-orn", "-orderby", "f1"));
            }
        }

        [Fact]
        public void DatesAndThreadIdsDoNotFollowTheCulture()
        {
            using (Workspace vWs = new Workspace())
            {
                CultureInfo vCulture = CultureInfo.CurrentCulture;
                CultureInfo.CurrentCulture = new CultureInfo("sv-SE"); // 日付の区切りは -、マイナス記号は U+2212
                try
                {
                    Assert.Equal(0, vWs.Insert("a\n"));
                    Assert.Equal("Code\na\n", vWs.Select("x.db", "-ot", "-st", "f1", "Code"));
                }
                finally
                {
                    CultureInfo.CurrentCulture = vCulture;
                }
                Assert.Equal("a\n", vWs.Select("x.db", "-whereinsertdate", ">day(1)"));
            }
        }

        [Fact]
        public void NoDuplicationSkipsOrRejectsDuplicateKeys()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Insert("a,1\n", "-primarykey", "f1"));

                Assert.Equal(34, vWs.Insert("c,1\na,9\nc,3\n", "-noduplication", vWs.PathOf("dup.log")));
                Assert.Equal("2行目 値 a は重複しています。\n3行目 値 c は重複しています。\n", vWs.Read("dup.log", Encoding.GetEncoding("shift_jis")));
                Assert.Equal("a,1\n", vWs.Select("x.db"));

                Assert.Equal(0, vWs.Insert("c,1\na,9\nc,3\n", "-noduplication"));
                Assert.Equal("a,1\nc,1\n", vWs.Select("x.db"));
            }
        }

        [Fact]
        public void OrderByNumericFieldComparesNumbers()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Insert("9,9\n10,10\n2,2\n", "-numeric", "f1"));
                Assert.Equal("10,10\n9,9\n2,2\n", vWs.Select("x.db", "-orderby", "f1", "desc"));
                Assert.Equal("9,9\n2,2\n10,10\n", vWs.Select("x.db", "-orderby", "f2", "desc"));
            }
        }

        [Fact]
        public void WhereValuesAreQuotedAndBadWhereFails()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Insert("it's,1\nother,2\n"));
                Assert.Equal("it's,1\n", vWs.Select("x.db", "-where", "f1 = {0}", "it's"));
                Assert.Equal(24, vWs.Run("-c", "select", "-idb", vWs.PathOf("x.db"), "-osv", vWs.PathOf("o.csv"), "-where", "f1 = = 1"));
                Assert.Equal(24, vWs.Run("-c", "delete", "-idb", vWs.PathOf("x.db"), "-orderby", "f1 desc"));
            }
        }

        [Fact]
        public void InsertDateAndLimitChooseRecordsToSelectAndDelete()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Insert("a\nb\nc\nd\n"));
                AgeFirstRecord(vWs);
                Assert.Equal("b\nc\nd\n", vWs.Select("x.db", "-whereinsertdate", ">day(1)"));
                Assert.Equal(23, vWs.Run("-c", "delete", "-idb", vWs.PathOf("x.db"), "-whereinsertdate", "week(1)"));

                Assert.Equal(0, vWs.Run("-c", "delete", "-idb", vWs.PathOf("x.db"), "-whereinsertdate", "year(1)"));
                Assert.Equal("c\nd\n", vWs.Select("x.db", "-limit", "1", "2"));
                Assert.Equal(0, vWs.Run("-c", "delete", "-idb", vWs.PathOf("x.db"), "-limit", "1", "1"));
                Assert.Equal("b\nd\n", vWs.Select("x.db"));
            }
        }

        [Fact]
        public void UpdateSetExAndTitlesOfDatabaseWithoutTitleLine()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Insert("a, x \nb, y \n"));
                Assert.Equal(0, vWs.Run("-c", "update", "-idb", vWs.PathOf("x.db"), "-where", "f1 = {0}", "b", "-setex", "f2", "trim", "f2"));
                Assert.Equal("Code,\na, x \nb,y\n", vWs.Select("x.db", "-ot", "-st", "f1", "Code", "f2", ""));
            }
        }
    }
}
