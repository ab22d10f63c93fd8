using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using svTreeDB.BelvoRo.VB;



namespace svTreeDB
{
    partial class ModuleMain
    {
        static Regex ColumnNamePattern;
        static Regex ReplaceGroupPattern;
        static Regex FieldRefPattern;

        static DateTime StartTime;

        static OutputDataCountZero ZeroCountOutput;

        static List<Range> InputFieldRanges;
        static int TitleLineNumber;
        static int DataStartLine;
        static bool ResetStartRecordNo;
        static bool SkipEmptyRecords;
        static Dictionary<string, Regex> ExtractPatterns;
        static Dictionary<string, KeyValuePair<string, Regex>> NewFieldExtractions;
        static List<KeyValuePair<string, string>> SetValues;
        static List<SetExInfo> SetExInfos;
        static List<KeyValuePair<string, string>> TitleOverrides;
        static Action<Dictionary<string, string>> SetExApplier;
        static Action<TreeDBClass, Dictionary<string, string>> TitleWriter;
        static List<string> InputValues;
        static string OutputSvPath;
        static bool AppendExistingOutput;
        static string OutputDbPath;
        static int RecordLimit;
    }
}
