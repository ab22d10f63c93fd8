using Xunit;

namespace svTreeDB.Tests
{
    // 区切り値ファイルフォーマット (-svf -svd -sve) の読み書き
    public class SvFileTests
    {
        static string RoundTrip(Workspace pWs, string pText, params string[] pFormat)
        {
            Assert.Equal(0, pWs.Insert(pText, pFormat));
            return pWs.Select("x.db", pFormat);
        }

        [Fact]
        public void CsvFieldWithCommaQuoteAndLineBreakComesBackUnchanged()
        {
            using (Workspace vWs = new Workspace())
            {
                string vCsv = "a,\"b, \"\"c\"\"\nd\",e\r\n\"\",f\n";
                Assert.Equal("a,\"b, \"\"c\"\"\nd\",e\n,f\n", RoundTrip(vWs, vCsv));
                Assert.Equal("b, \"c\"\nd|e\n", vWs.Select("x.db", "-ofl", "f2", "f3", "-svd", "|", "-sve", "off", "-limit", "1"));
            }
        }

        [Fact]
        public void TsvSplitsOnTabsOnly()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal("a,b\t\"c\"\n", RoundTrip(vWs, "a,b\t\"c\"\n", "-svf", "tsv"));
                Assert.Equal("\"a,b\",\"\"\"c\"\"\"\n", vWs.Select("x.db"));
            }
        }

        [Fact]
        public void PlainKeepsTheWholeLineAsOneField()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal("a,b,\"c\"\n", RoundTrip(vWs, "a,b,\"c\"\n", "-svf", "plain"));
                Assert.Equal("a,b,\"c\"\n", vWs.Select("x.db", "-ofl", "f1", "-svf", "csv_simple"));
            }
        }

        [Fact]
        public void EscapeOffLeavesQuotesAsTheyAre()
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal("\"a\",\"b\n", RoundTrip(vWs, "\"a\",\"b\n", "-sve", "off"));
                Assert.Equal("\"\"\"a\"\"\",\"\"\"b\"\n", vWs.Select("x.db"));
            }
        }
    }
}
