using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace svTreeDB.Tests
{
    // 一時フォルダーで svTreeDB を実行します (ModuleMain は静的な状態を持つので1つずつ実行します)
    public sealed class Workspace : IDisposable
    {
        static Workspace()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public readonly string Folder = Directory.CreateTempSubdirectory("svTreeDB.Tests.").FullName;

        public string PathOf(string pName)
        {
            return Path.Combine(Folder, pName);
        }

        public int Run(params string[] pArgs)
        {
            return Run(out _, pArgs);
        }

        public int Run(out string pConsole, params string[] pArgs)
        {
            StringWriter vWriter = new StringWriter();
            TextWriter vOut = Console.Out;
            Console.SetOut(vWriter);
            try
            {
                ModuleMain.Main(pArgs);
            }
            finally
            {
                Console.SetOut(vOut);
            }
            pConsole = vWriter.ToString();
            int vExitCode = Environment.ExitCode;
            Environment.ExitCode = 0;
            return vExitCode;
        }

        public string Write(string pName, string pText, Encoding pEncoding = null)
        {
            File.WriteAllText(PathOf(pName), pText, pEncoding ?? new UTF8Encoding(false));
            return PathOf(pName);
        }

        public string Read(string pName, Encoding pEncoding = null)
        {
            return File.ReadAllText(PathOf(pName), pEncoding ?? new UTF8Encoding(false));
        }

        // UTF-8 の区切り値ファイルを x.db に insert して終了コードを返します
        public int Insert(string pText, params string[] pArgs)
        {
            string[] vArgs = new[] { "-c", "insert", "-isv", Write("in.csv", pText), "-odb", PathOf("x.db"), "-encoding", "utf-8" };
            return Run(vArgs.Concat(pArgs).ToArray());
        }

        // select して UTF-8 の出力区切り値ファイルの内容を返します
        public string Select(string pDb, params string[] pArgs)
        {
            string[] vArgs = new[] { "-c", "select", "-idb", PathOf(pDb), "-osv", PathOf("out.csv"), "-encoding", "utf-8" };
            Assert.Equal(0, Run(vArgs.Concat(pArgs).ToArray()));
            return Read("out.csv");
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
