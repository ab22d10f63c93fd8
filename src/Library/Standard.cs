using System;
using System.Collections.Generic;
using System.Linq;



namespace svTreeDB.Library
{
    static class Standard
    {
        // コマンドライン引数をスイッチ名と値のリストに分けます
        // pSwitchArgumentCountDict: スイッチ名と値の数 (int.MaxValue は次のスイッチまで)
        // pNotSwitchList: 対象外のスイッチ名 (先頭の - を除く) が追加されます
        public static Dictionary<string, List<string>> ParseArgs(string[] pArgs, Dictionary<string, int> pSwitchArgumentCountDict, List<string> pNotSwitchList, bool pCaseSensitive)
        {
            StringComparison vComparison = pCaseSensitive ? (StringComparison.Ordinal) : (StringComparison.OrdinalIgnoreCase);
            Dictionary<string, List<string>> vArgsDict = new Dictionary<string, List<string>>();
            List<string> vValueList = null;
            int vRestCount = 0;

            foreach (string vArg in pArgs)
            {
                string vSwitchName = vArg.StartsWith("-") ? (pSwitchArgumentCountDict.Keys.FirstOrDefault(pKey => string.Equals(pKey, vArg.Substring(1), vComparison))) : (null);
                if (vSwitchName != null)
                {
                    vValueList = new List<string>();
                    vArgsDict[vSwitchName] = vValueList;
                    vRestCount = pSwitchArgumentCountDict[vSwitchName];
                }
                else if (0 < vRestCount)
                {
                    vValueList.Add(vArg);
                    vRestCount--;
                }
                else if (vArg.StartsWith("-"))
                {
                    pNotSwitchList.Add(vArg.Substring(1));
                }
            }

            return vArgsDict;
        }
    }
}
