using System.Linq;
using Xunit;

namespace svTreeDB.Tests
{
    // -setex の各メソッド
    public class SetExTests
    {
        // 値リストを f1 f2 ... に登録して、select の -setex で設定した c1 c2 ... を返します
        static string[] SelectSetEx(string[] pValues, params string[] pSetEx)
        {
            using (Workspace vWs = new Workspace())
            {
                Assert.Equal(0, vWs.Run(new[] { "-c", "insert", "-odb", vWs.PathOf("x.db"), "-ivl" }.Concat(pValues).ToArray()));
                return vWs.Select("x.db", new[] { "-svf", "tsv", "-ofl", "c1-", "-setex" }.Concat(pSetEx).ToArray()).TrimEnd('\n').Split('\t');
            }
        }

        [Fact]
        public void ZenHanConvertsTheNamedKinds()
        {
            Assert.Equal(new[] { "ガギABC123!", "ｶﾞｷﾞＡＢＣ１２３！　ﾊﾟｳﾞ漢字" }, SelectSetEx(new[] { "ｶﾞｷﾞＡＢＣ１２３！", "ガギABC123! パヴ漢字" },
                "c1", "sc.zenhan", "f1", "全角カタカナ|半角英数記号",
                "c2", "sc.zenhan", "f2", "半角カタカナ|全角英字|全角数字|全角記号"));
        }

        [Fact]
        public void SpecCharConvertsWhatItNamesAndLeavesTheRest()
        {
            Assert.Equal(new[] { "ヒラガナｶﾅ漢字", "かたかなかたかなヷ", "1IV(株)キロＡＢｶ", "コーヒー03-1234", "a-b-c-d-eーf" }, SelectSetEx(new[] { "ひらがなｶﾅ漢字", "カタカナｶﾀｶﾅヷ", "①Ⅳ㈱㌔ＡＢｶ", "コーヒー03ー1234", "a‐b−c－d―eーf" },
                "c1", "sc.specchar", "f1", "ひらがなをカタカナ",
                "c2", "sc.specchar", "f2", "カタカナをひらがな",
                "c3", "sc.specchar", "f3", "特殊を標準",
                "c4", "sc.specchar", "f4", "長音をマイナス",
                "c5", "sc.specchar", "f5", "マイナスに見えるをマイナス"));
        }

        [Fact]
        public void TrimReplaceMatchAndFormat()
        {
            Assert.Equal(new[] { "x", "a$b$c", "a<1>b<22>", "123-abc", "", "abc123/{x}" }, SelectSetEx(new[] { " x\u3000", "a.b.c", "a1b22", "abc123", "ABC" },
                "c1", "trim", "f1",
                "c2", "replace", "f2", ".", "$",
                "c3", "re.replace", "f3", "\\d+", "<$0>",
                "c4", "re.match", "f4", "([a-z]+)(\\d+)", "$2-$1",
                "c5", "re.match", "f5", "([a-z]+)(\\d+)", "$2-$1",
                "c6", "fs.field", "{f4}/{{x}}"));
        }
    }
}
