extern alias UdeNetStandard;

using System.IO;
using CharsetDetector = UdeNetStandard::Ude.CharsetDetector;



namespace TechnoStyle.Text
{
    public static class Ude
    {
        // ファイルの内容からエンコーディングを判定します
        // 判定できなかった時は null を返します
        public static System.Text.Encoding DetectEncoding(string pPath)
        {
            CharsetDetector vDetector = new CharsetDetector();
            using (FileStream vFs = File.OpenRead(pPath))
            {
                vDetector.Feed(vFs);
            }
            vDetector.DataEnd();

            if (vDetector.Charset == null)
            {
                return null;
            }
            try
            {
                return Encoding.GetEncoding(vDetector.Charset);
            }
            catch (System.ArgumentException)
            {
                return null;
            }
        }
    }
}
