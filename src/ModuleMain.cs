using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using svTreeDB.BelvoRo.VB;
using Convert = TechnoStyle.Text.Convert;
using TextEncoding = TechnoStyle.Text.Encoding;
using Ude = TechnoStyle.Text.Ude;



namespace svTreeDB
{
    sealed partial class ModuleMain
    {

        public enum BoolType
        {
            None,
            On,
            Off
        }

        public enum CommandType
        {
            Insert,
            Select,
            Update,
            Delete,
        }

        public enum OutputDataCountZero
        {
            Title,
            ZeroByte,
            None
        }

        public enum SetExMethodType
        {
            Trim,
            Replace,
            ReReplace,
            ReMatch,
            ScZenHan,
            ScSpecChar,
            FsField
        }

        public enum SvType
        {
            Csv,
            CsvSimple,
            Tsv,
            Plain,
        }

        public struct Range
        {
            public string Prefix;
            public int From;
            public int To;
        }

        public struct SetExInfo
        {
            public string SetFieldName;
            public SetExMethodType MethodType;
            public string SourceFieldName;
            public Regex Pattern;
            public string Value;
        }



        static readonly string mRecordNoFieldName = "recordNo";
        static readonly string mRegisterDateTimeFieldName = "registerDateTime";
        static readonly string mInsertDateTimeFieldName = "insertDateTime";
        static readonly string mUpdateDateTimeFieldName = "updateDateTime";
        static readonly string mTitleThreadName = "title";
        static readonly string mDataThreadName = "data";
        static readonly string mPrimaryKeyThreadName = "primaryKey";
        static readonly string mNumericThreadName = "numeric";

        static string mResultFileName = "";
        static bool mResultAppend = false;
        static bool mResultOriginalFormat = false;



        [STAThread]
        public static void Main(string[] args)
        {
            try
            {
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                Environment.ExitCode = 0;

                System.Version vAppVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;


                Regex vEfRegex = new Regex("^(f)(\\d+)$");
                ColumnNamePattern = new Regex("^([fc])(\\d+)$");
                ReplaceGroupPattern = new Regex("(\\$)(\\d+)");
                FieldRefPattern = new Regex("\\{(.*?)\\}");


                Dictionary<string, int> sSwitchArgumentCountDict = new Dictionary<string, int>()
                {
                    // コマンド
                    { "c", 1 },
                    
                    // 入力値
                    { "isv", 1 },
                    { "ivl", int.MaxValue },
                    { "ifnl", int.MaxValue },
                    { "efl", int.MaxValue },
                    { "enfl", int.MaxValue },

                    // 入力区切り値ファイルオプション
                    { "tl", 1 },
                    { "dsl", 1 },
                    { "rnsf1", 0 },
                    { "dnier", 0 },
                    
                    // 出力値
                    { "odb", 1 },

                    // 出力区切り値ファイルオプション
                    { "osv", 1 },
                    { "osva", 0 },
                    { "osvcz", 1 },

                    // TreeDBファイルオプション
                    { "idb", 1 },
                    { "ofl", int.MaxValue },
                    { "ot", 0 }, // 出力区切り値ファイルオプションでもある
                    { "orn", 0 }, // 出力区切り値ファイルオプションでもある

                    // 区切り値ファイルフォーマットオプション
                    { "svf", 1 },
                    { "svd", 1 },
                    { "sve", 1 },
                    { "encoding", 1 },

                    // TreeDBオプション
                    { "primarykey", int.MaxValue },
                    { "numeric", int.MaxValue },
                    { "noduplication", int.MaxValue },  // 値はファイルか無し
                    { "st", int.MaxValue },
                    { "set", int.MaxValue },
                    { "setex", int.MaxValue },
                    { "where", int.MaxValue },
                    { "whereinsertdate", int.MaxValue },
                    { "whereupdatedate", int.MaxValue },
                    { "orderby", int.MaxValue },
                    { "limit", int.MaxValue },

                    // 共通オプション
                    { "z", 1 },  // 結果ファイル
                    { "zmf", 0 },
                    { "za", 0 },
                    { "zof", 0 },
                    { "?", 0 },  // ヘルプ
                    { "help", 0 },  // ヘルプ
                    { "ec", 0 },  // エラーコード一覧
                    { "debug", 0 }
                };


                List<string> sNotSwitchList = new List<string>();
                Dictionary<string, List<string>> sArgsDict = Library.Standard.ParseArgs(args, sSwitchArgumentCountDict, sNotSwitchList, false);


                if (0 < sNotSwitchList.Count)
                {
                    Result(37, "対象外のスイッチが指定されています。 {0}", string.Join(" ", sNotSwitchList.Select(pArg => "-" + pArg)));
                    return;
                }



                string vKeyName;


                if (sArgsDict.Keys.Count == 0 || sArgsDict.ContainsKey("?") || sArgsDict.ContainsKey("help"))
                {
                    //                        0         1         2         3         4         5         6         7
                    //               01234567890123456789012345678901234567890123456789012345678901234567890123456789
                    Console.WriteLine("============================================================================");
                    Console.WriteLine("sv & TreeDB                                                     {0}", vAppVer.ToString());
                    Console.WriteLine("============================================================================");
                    Console.WriteLine();
                    Console.WriteLine("区切り値ファイルをデータベースに登録します。");
                    Console.WriteLine("条件を指定してデータベースの内容を区切り値ファイルに出力します。");
                    Console.WriteLine("条件を指定してデータベースの内容を変更、削除します。");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("使い方");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("svTreeDB.exe -c insert -isv 入力区切り値ファイル名 -odb 出力データベースファイル名 [-svf \"区切り値ファイルフォーマット\"] [-svd \"区切り値ファイルフォーマット区切り文字\"] [-sve \"区切り値ファイルフォーマットエスケープ\"] [-encoding \"エンコーディング情報\"] [-tl \"タイトル行\"] [-dsl \"データ開始行\"] [-rnsf1] [-dnier] [-limit \"リミット情報\" ...] [-ifnl \"項目番号\" ...] [-efl \"項目名\" \"正規表現\" ...] [-enfl \"項目名\" \"正規表現\" ...] [-st \"項目名\" \"タイトル名\" ...] [-set \"項目名\" \"値\" ...] [-setex \"拡張セット情報\" ...] [-primarykey \"項目名\" ...] [-numeric \"項目名\" ...] [-noduplication [\"重複キーエラーログファイル名\"]]");
                    Console.WriteLine("svTreeDB.exe -c insert -ivl \"値\" ... -odb 出力データベースファイル名 [-dnier] [-efl \"項目名\" \"正規表現\" ...] [-enfl \"項目名\" \"正規表現\" ...] [-primarykey \"項目名\" ...] [-numeric \"項目名\" ...] [-noduplication [\"重複キーエラーログファイル名\"]]");
                    Console.WriteLine("svTreeDB.exe -c select -idb 入力データベースファイル名 -osv 出力区切り値ファイル名 [-osva] [-osvcz \"出力データが0件の時の出力区切り値ファイルの扱い\"] [-svf \"区切り値ファイルフォーマット\"] [-svd \"区切り値ファイルフォーマット区切り文字\"] [-sve \"区切り値ファイルフォーマットエスケープ\"] [-encoding \"エンコーディング情報\"] [-ot] [-orn] [-ofl \"項目名\" ...] [-where \"where情報\" \"値\" ... | -whereinsertdate \"日数情報\" | -whereupdatedate \"日数情報\"] [-orderby \"order by情報\"] [-limit \"リミット情報\" ...] [-st \"項目名\" \"タイトル名\" ...] [-set \"項目名\" \"値\" ...] [-setex \"拡張セット情報\" ...]");
                    Console.WriteLine("svTreeDB.exe -c update -idb 入力データベースファイル名 [-where \"where条件\" \"値\" ... | -whereinsertdate \"日数情報\" | -whereupdatedate \"日数情報\"] [-limit \"リミット情報\" ...] [-st \"項目名\" \"タイトル名\" ...] [-set \"項目名\" \"値\" ...] [-setex \"拡張セット情報\" ...]");
                    Console.WriteLine("svTreeDB.exe -c delete -idb 入力データベースファイル名 [-where \"where条件\" \"値\" ... | -whereinsertdate \"日数情報\" | -whereupdatedate \"日数情報\"] [-limit \"リミット情報\" ...]");
                    Console.WriteLine();
                    Console.WriteLine("コマンドによって引数が異なります。");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("insert");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("-c insert");
                    Console.WriteLine("  区切り値ファイルを読み込んでデータベースに書き込みます。");
                    Console.WriteLine();
                    Console.WriteLine("-isv \"入力区切り値ファイル名\"");
                    Console.WriteLine("  入力元となる、csvファイルなどの区切り値ファイル名を指定します。");
                    Console.WriteLine();
                    Console.WriteLine("-ivl \"値\" ...");
                    Console.WriteLine("  入力元となる、値リストを指定します。");
                    Console.WriteLine("  1回のコマンド実行で1レコードの登録となります。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"値1\" \"値2\" \"値3\"");
                    Console.WriteLine();
                    Console.WriteLine("-ifnl \"項目番号\" ...");
                    Console.WriteLine("  登録する項目番号リストを指定します。");
                    Console.WriteLine("  項目番号は1以上の整数で指定します。");
                    Console.WriteLine("  項目名は 1-3 のように範囲を指定する事もできます。");
                    Console.WriteLine("  項目名は f1 f2 ... のように自動的に割り振られます。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"2\" \"3\" \"4\"");
                    Console.WriteLine("    \"2-4\"");
                    Console.WriteLine();
                    Console.WriteLine("-efl \"項目名\" \"正規表現\" ...");
                    Console.WriteLine("  項目名と値の一部を取り出す正規表現を指定します。");
                    Console.WriteLine("  正規表現にマッチした文字列を登録する値として使用します。");
                    Console.WriteLine("  正規表現にキャプチャーの ( ) がある場合は、( ) の内容を登録する値として使用します。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"f2\" \"[\\d-]+\"");
                    Console.WriteLine("    \"f3\" \"コード:([\\d-]+)\"");
                    Console.WriteLine();
                    Console.WriteLine("-enfl \"項目名\" \"正規表現\" ...");
                    Console.WriteLine("  項目名と値の一部を取り出す正規表現を指定します。");
                    Console.WriteLine("  正規表現にマッチした文字列をカスタム項目(新しい項目)に登録します。");
                    Console.WriteLine("  カスタム項目名は c1 c2 ... のように自動的に割り振られます。");
                    Console.WriteLine("  正規表現にキャプチャーの ( ) がある場合は、( ) の内容を登録する値として使用します。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"f2\" \"[\\d-]+\"");
                    Console.WriteLine("    \"f3\" \"コード:([\\d-]+)\"");
                    Console.WriteLine();
                    Console.WriteLine("-tl \"タイトル行\"");
                    Console.WriteLine("  区切り値ファイルのタイトル行を指定します。");
                    Console.WriteLine("  タイトル行を指定すると、タイトル行のデータがデータベースに保存され、select時にタイトル行を出力できます。");
                    Console.WriteLine("  データ開始行より小さい値を指定します。");
                    Console.WriteLine("  省略した時はタイトル行を保存しません。");
                    Console.WriteLine();
                    Console.WriteLine("-dsl \"データ開始行\"");
                    Console.WriteLine("  区切り値ファイルのデータ開始行を指定します。");
                    Console.WriteLine("  区切り値ファイルの1行目がタイトル行で、2行目からデータが始まる時は 2 を指定します。");
                    Console.WriteLine("  省略した時は 1 となります。");
                    Console.WriteLine();
                    Console.WriteLine("-rnsf1");
                    Console.WriteLine("  区切り値ファイルのデータ開始行を指定した、かつ、新規追加の際に、開始レコード番号を 1 にします。");
                    Console.WriteLine("  省略した時の開始レコード番号は、-dsl で指定されたデータ開始行となります。");
                    Console.WriteLine();
                    Console.WriteLine("-dnier");
                    Console.WriteLine("  項目の値が全て空のレコードは登録しません。");
                    Console.WriteLine();
                    Console.WriteLine("-odb \"出力データベースファイル名\"");
                    Console.WriteLine("  出力先となる、データベースファイル名を指定します。");
                    Console.WriteLine("  存在するデータベースファイル名を指定した時は、データは追加されます。(プライマリーキーの指定により追加と更新を行います)");
                    Console.WriteLine();
                    Console.WriteLine("-primarykey \"項目名\" ...");
                    Console.WriteLine("  プライマリーキーとする項目名を指定します。");
                    Console.WriteLine("  insertの際に、プライマリーキーの項目の値が同一のレコードは更新されます。");
                    Console.WriteLine("  後述の -noduplication を指定した場合は、insertの際に、プライマリーキーの項目の値が同一のレコードはエラーとなります。");
                    Console.WriteLine("  項目名は f1 f2 f3 ... のように f + 項目番号 となります。");
                    Console.WriteLine("  プライマリーキーの情報はデータベースに記録されます。");
                    Console.WriteLine("  プライマリーキーの指定は初回insert時のみ有効です。(2回目以降のinsertでは無視されます)");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"f1\" \"f2\"");
                    Console.WriteLine();
                    Console.WriteLine("-numeric \"項目名\" ...");
                    Console.WriteLine("  数値として扱いたい項目名を指定します。");
                    Console.WriteLine("  数値項目は、whereでは数値比較、order byでは数値による並び替え、となります。");
                    Console.WriteLine("  数値項目として指定しなかった項目は文字列項目となります。");
                    Console.WriteLine("  数値項目の情報はデータベースに記録されます。");
                    Console.WriteLine("  数値項目の指定は初回insert時のみ有効です。(2回目以降のinsertでは無視されます)");
                    Console.WriteLine("  省略した時は、全ての項目が文字列項目となります。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"f2\" \"f5\"");
                    Console.WriteLine();
                    Console.WriteLine("-noduplication [\"重複キーエラーログファイル名\"]");
                    Console.WriteLine("  insertの際に、プライマリーキーの項目の値が同一のレコードを登録しないようにします。");
                    Console.WriteLine("  重複キーエラーログファイル名を省略すると、プライマリーキーの項目の値が重複しないレコードのみ登録します。");
                    Console.WriteLine("  重複キーエラーログファイル名を指定すると、プライマリーキーの項目の値が重複するレコードをエラーとします。");
                    Console.WriteLine("  重複キーエラーとなった区切り値ファイルのレコードの情報を指定された重複キーエラーログファイルに出力します。");
                    Console.WriteLine("  1件でも重複キーエラーが発生した場合は、読み込み中の区切り値ファイル全体がデータベースに登録されません。");
                    Console.WriteLine("  重複キーエラーが発生しなかった場合は、区切り値ファイルの内容がデータベースに登録されます。重複キーエラーログファイルは0バイトになります。");
                    Console.WriteLine("  -primarykey が指定された出力データベースファイルを指定した時のみ有効です。");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("select");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("-c select");
                    Console.WriteLine("  データベースの内容を区切り値ファイルに書き込みます。");
                    Console.WriteLine();
                    Console.WriteLine("-idb \"入力データベースファイル名\"");
                    Console.WriteLine("  出力元となる、データベースファイル名を指定します。");
                    Console.WriteLine("  入力データベースファイルが存在しない時は、空の出力区切り値ファイルを出力します。データベースファイルは作成されません。");
                    Console.WriteLine();
                    Console.WriteLine("-ofl \"項目名\" ...");
                    Console.WriteLine("  出力する項目を指定します。");
                    Console.WriteLine("  項目名は f1 f2 f3 ... のように f + 項目番号 となります。");
                    Console.WriteLine("  項目名は f1-f3 のように範囲を指定する事もできます。");
                    Console.WriteLine("  カスタム項目名は c1 c2 c3 ... のように c + 項目番号 となります。");
                    Console.WriteLine("  カスタム項目名は c1-c3 のように範囲を指定する事もできます。");
                    Console.WriteLine("  省略した時は、レコードに含まれる最大項目番号の数分の項目を全て出力します。存在しない項目番号の値は空文字列となります。(カスタム項目は出力されません)");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"f3\" \"f4\" \"f5\"");
                    Console.WriteLine("    \"f3-f5\"");
                    Console.WriteLine();
                    Console.WriteLine("-ot");
                    Console.WriteLine("  先頭にタイトル行を出力します。");
                    Console.WriteLine("  -osva を指定した、かつ、出力区切り値ファイルが存在していた時は無視されます。");
                    Console.WriteLine();
                    Console.WriteLine("-orn");
                    Console.WriteLine("  出力する項目の先頭にレコード番号を追加します。");
                    Console.WriteLine("  レコード番号は論理行番号となります。");
                    Console.WriteLine("  ※ データに改行が含まれていても、1行として扱います。");
                    Console.WriteLine();
                    Console.WriteLine("-osv \"出力区切り値ファイル名\"");
                    Console.WriteLine("  出力先となる、csvファイルなどの区切り値ファイル名を指定します。");
                    Console.WriteLine();
                    Console.WriteLine("-osva");
                    Console.WriteLine("  出力区切り値ファイルが存在していた時に追加書き込みします。");
                    Console.WriteLine();
                    Console.WriteLine("-osvcz \"出力データが0件の時の出力区切り値ファイルの扱い\"");
                    Console.WriteLine("  出力データが0件の時の出力区切り値ファイルの扱いを指定します。");
                    Console.WriteLine("  指定可能な値は以下の通りです。");
                    Console.WriteLine("    title    : タイトル行のみ出力区切り値ファイルに出力します。 (-ot が指定されていない時は、下記の zerobyte の振る舞いとなります)");
                    Console.WriteLine("    zerobyte : 0バイトの出力区切り値ファイルを出力します。");
                    Console.WriteLine("    none     : 出力区切り値ファイルを出力しません。出力区切り値ファイルが存在する時は削除されます。");
                    Console.WriteLine("  -osva が指定されている時は、既存の出力区切り値ファイルを破壊しない振る舞いとなります。");
                    Console.WriteLine("  省略した時の出力データが0件の時の出力区切り値ファイルの扱いは title です。");
                    Console.WriteLine();
                    Console.WriteLine("-orderby \"order by情報\" ...");
                    Console.WriteLine("  並び替えを行う項目と並び順のペアを指定します。");
                    Console.WriteLine("  項目名は f1 f2 f3 ... のように f + 項目番号 となります。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"f1\" \"desc\" \"f2\" \"asc\"");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("update");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("-c update");
                    Console.WriteLine("  条件を指定してデータベースの内容を変更します。");
                    Console.WriteLine();
                    Console.WriteLine("-idb \"入力データベースファイル名\"");
                    Console.WriteLine("  更新対象のデータベースファイル名を指定します。");
                    Console.WriteLine("  入力データベースファイルが存在しない時は、何もしません。");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("delete");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("-c delete");
                    Console.WriteLine("  条件を指定してデータベースの内容を削除します。");
                    Console.WriteLine();
                    Console.WriteLine("-idb \"入力データベースファイル名\"");
                    Console.WriteLine("  削除対象のデータベースファイル名を指定します。");
                    Console.WriteLine("  入力データベースファイルが存在しない時は、何もしません。");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("select insert");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("-svf \"区切り値ファイルフォーマット\"");
                    Console.WriteLine("  区切り値ファイルのフォーマットを指定します。");
                    Console.WriteLine("  指定可能なフォーマットは以下の通りです。");
                    Console.WriteLine("    csv        : カンマ区切りファイル (Excel準拠)");
                    Console.WriteLine("    csv_simple : カンマ区切りファイル (エスケープ無し)");
                    Console.WriteLine("    tsv        : タブ区切りファイル (エスケープ無し)");
                    Console.WriteLine("    plain      : プレーンテキストファイル (エスケープ無し)");
                    Console.WriteLine("  省略した時の区切り値ファイルフォーマットは csv です。");
                    Console.WriteLine();
                    Console.WriteLine("-svd \"区切り値ファイルフォーマット区切り文字\"");
                    Console.WriteLine("  区切り値ファイルの区切り文字を指定します。");
                    Console.WriteLine("  区切り文字無指定で1行全体が1項目となります。");
                    Console.WriteLine("  ※ -svfよりも優先されます。");
                    Console.WriteLine();
                    Console.WriteLine("-sve \"区切り値ファイルフォーマットエスケープ\"");
                    Console.WriteLine("  区切り値ファイルのエスケープを指定します。");
                    Console.WriteLine("  指定可能なエスケープは以下の通りです。");
                    Console.WriteLine("    on  : エスケープ有り (Excel準拠)");
                    Console.WriteLine("    off : エスケープ無し");
                    Console.WriteLine("  ※ -svfよりも優先されます。");
                    Console.WriteLine();
                    Console.WriteLine("-encoding \"エンコーディング情報\"");
                    Console.WriteLine("  区切り値ファイルのエンコーディングを指定します。");
                    Console.WriteLine("  指定可能なエンコーディングは以下の何れかです。");
                    Console.WriteLine("    shift_jis, utf-8, utf-8wb, utf-16, utf-16be, jis, euc-jp");
                    Console.WriteLine("    ※ utf-8 のみBOM無しを指定できます。utf-8 はBOM無し utf-8wb はBOM有りです。");
                    Console.WriteLine("       utf-16 と utf-16be は常にBOM有りです。");
                    Console.WriteLine("  insertの際に省略した時のエンコーディング情報は自動判定となります。");
                    Console.WriteLine("  selectの際に省略した時のエンコーディング情報は shift_jis (シフトJIS)です。");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("select insert update");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("-set \"項目名\" \"値\" ...");
                    Console.WriteLine("  変更する項目名と値のペアを指定します。");
                    Console.WriteLine("  項目名は f1 f2 f3 ... のように f + 項目番号 となります。");
                    Console.WriteLine("  カスタム項目名は c1 c2 c3 ... のように c + 項目番号 となります。");
                    Console.WriteLine("  insertで -isv を指定した時は、区切り値ファイルの全てのレコードに対して指定の値を指定の項目に設定します。");
                    Console.WriteLine("  selectの時は、SQLのviewの計算式の項目のような振る舞いとなり、区切り値ファイルに出力される値にのみ適用されます。データベースには保存されません。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"f1\" \"値1\" \"f2\" \"値2\"");
                    Console.WriteLine();
                    Console.WriteLine("-setex \"拡張セット情報\" ...");
                    Console.WriteLine("  拡張セット情報を指定します。指定の項目の値に対して正規表現による置換や全角半角変換などを実行できます。変換メソッドのタイプによって引数が異なります。");
                    Console.WriteLine("  insertで -isv を指定した時は、区切り値ファイルの全てのレコードに対して指定のメソッドによって加工された値を指定の項目に設定します。");
                    Console.WriteLine("  selectの時は、SQLのviewの計算式の項目のような振る舞いとなり、区切り値ファイルに出力される値にのみ適用されます。データベースには保存されません。");
                    Console.WriteLine();
                    Console.WriteLine("  正規表現による置換など");
                    Console.WriteLine("    \"設定項目名\" \"メソッド名\" \"対象項目名\" \"変換元文字列\" \"変換先文字列\"");
                    Console.WriteLine();
                    Console.WriteLine("  1つの拡張セット情報は、以下の5つとなります。");
                    Console.WriteLine("    設定項目名: 文字列処理後の値を設定する項目名");
                    Console.WriteLine("    メソッド名: 以下の何れかを指定します。");
                    Console.WriteLine("      replace: 文字列置換");
                    Console.WriteLine("      re.replace: 正規表現による文字列置換");
                    Console.WriteLine("      re.match: 正規表現によるマッチ結果を適用");
                    Console.WriteLine("    対象項目名: 文字列処理の元データとなる項目名");
                    Console.WriteLine("    変換元文字列: メソッド名によって内容が異なります");
                    Console.WriteLine("      replace: 置換元文字列");
                    Console.WriteLine("      re.replace: 正規表現パターン");
                    Console.WriteLine("      re.match: 正規表現パターン");
                    Console.WriteLine("    変換先文字列: メソッド名によって内容が異なります");
                    Console.WriteLine("      replace: 置換先文字列");
                    Console.WriteLine("      re.replace: 正規表現キャプチャー情報を含む置換先文字列");
                    Console.WriteLine("      re.match: 正規表現キャプチャー情報を含む置換先文字列");
                    Console.WriteLine("  項目名は f1 f2 f3 ... のように f + 項目番号 となります。");
                    Console.WriteLine("  カスタム項目名は c1 c2 c3 ... のように c + 項目番号 となります。");
                    Console.WriteLine("  ※ 設定項目名に新規の項目を指定する事もできます。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"c1\" \"re.replace\" \"f1\" \"\\d+\" \"<<$0>>\"");
                    Console.WriteLine();
                    Console.WriteLine("  全角半角変換など");
                    Console.WriteLine("    \"設定項目名\" \"メソッド名\" \"対象項目名\" \"引数\"");
                    Console.WriteLine();
                    Console.WriteLine("  1つの拡張セット情報は、以下の4つとなります。");
                    Console.WriteLine("    設定項目名: 文字列処理後の値を設定する項目名");
                    Console.WriteLine("    メソッド名: 以下の何れかを指定します。");
                    Console.WriteLine("      sc.zenhan: 全角半角変換");
                    Console.WriteLine("      sc.specchar: 特殊文字変換");
                    Console.WriteLine("    対象項目名: 文字列処理の元データとなる項目名");
                    Console.WriteLine("    引数: メソッド毎に指定できる内容が異なります。| で区切って複数指定できます。");
                    Console.WriteLine("      sc.zenhan: 半角英字|半角数字|半角記号|半角カタカナ|全角英字|全角数字|全角記号|全角カタカナ|半角英数記号|全角英数記号");
                    Console.WriteLine("      sc.specchar: ひらがなをカタカナ|カタカナをひらがな|特殊を標準|長音をマイナス");
                    Console.WriteLine("  項目名は f1 f2 f3 ... のように f + 項目番号 となります。");
                    Console.WriteLine("  カスタム項目名は c1 c2 c3 ... のように c + 項目番号 となります。");
                    Console.WriteLine("  ※ 設定項目名に新規の項目を指定する事もできます。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"c1\" \"sc.zenhan\" \"f1\" \"全角カタカナ|半角英数記号\"");
                    Console.WriteLine();
                    Console.WriteLine("  先頭末尾のスペース削除など");
                    Console.WriteLine("    \"設定項目名\" \"メソッド名\" \"対象項目名\"");
                    Console.WriteLine();
                    Console.WriteLine("  1つの拡張セット情報は、以下の3つとなります。");
                    Console.WriteLine("    設定項目名: 文字列処理後の値を設定する項目名");
                    Console.WriteLine("    メソッド名: 以下の何れかを指定します。");
                    Console.WriteLine("      trim: 先頭末尾のスペース削除");
                    Console.WriteLine("    対象項目名: 文字列処理の元データとなる項目名");
                    Console.WriteLine("  項目名は f1 f2 f3 ... のように f + 項目番号 となります。");
                    Console.WriteLine("  カスタム項目名は c1 c2 c3 ... のように c + 項目番号 となります。");
                    Console.WriteLine("  ※ 設定項目名に新規の項目を指定する事もできます。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"c1\" \"trim\" \"f1\"");
                    Console.WriteLine();
                    Console.WriteLine("  文字列フォーマットなど");
                    Console.WriteLine("    \"設定項目名\" \"メソッド名\" \"フォーマット文字列\"");
                    Console.WriteLine();
                    Console.WriteLine("  1つの拡張セット情報は、以下の3つとなります。");
                    Console.WriteLine("    設定項目名: 文字列処理後の値を設定する項目名");
                    Console.WriteLine("    メソッド名: 以下の何れかを指定します。");
                    Console.WriteLine("      fs.field: 項目値展開用フォーマット");
                    Console.WriteLine("    フォーマット文字列: 展開する項目名を含む文字列 (項目の値を展開するには {f1} のように、項目名を { } で括ります)");
                    Console.WriteLine("  項目名は f1 f2 f3 ... のように f + 項目番号 となります。");
                    Console.WriteLine("  カスタム項目名は c1 c2 c3 ... のように c + 項目番号 となります。");
                    Console.WriteLine("  ※ 設定項目名に新規の項目を指定する事もできます。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"c1\" \"fs.field\" \"{f1}-{f2}\"");
                    Console.WriteLine();
                    Console.WriteLine("-st \"項目名\" \"タイトル名\" ...");
                    Console.WriteLine("  変更する項目名とタイトル名のペアを指定します。");
                    Console.WriteLine("  項目名は f1 f2 f3 ... のように f + 項目番号 となります。");
                    Console.WriteLine("  カスタム項目名は c1 c2 c3 ... のように c + 項目番号 となります。");
                    Console.WriteLine("  insertで -isv と -tl を指定した時は、csvファイルのタイトル行に対して指定の項目に指定のタイトル名を設定します。");
                    Console.WriteLine("  selectの時は、SQLのviewの計算式の項目のような振る舞いとなり、区切り値ファイルに出力される値にのみ適用されます。データベースには保存されません。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"f1\" \"タイトル1\" \"f2\" \"タイトル2\" \"c1\" \"カスタムタイトル1\"");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("select update delete");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("-where \"where情報\" \"値\" ...");
                    Console.WriteLine("  データを絞り込む条件を指定します。");
                    Console.WriteLine("  項目名は f1 f2 f3 ... のように f + 項目番号 となります。");
                    Console.WriteLine("  カスタム項目名は c1 c2 c3 ... のように c + 項目番号 となります。");
                    Console.WriteLine("  数値項目の条件を指定する場合は、項目名を cast(f3 as real) のように記述して、比較対象の数値をそのまま記述します。");
                    Console.WriteLine("  文字列項目の条件を指定する場合は、比較対象の文字列をwhere情報の後ろに個別に指定して、where情報に {0} {1} のような値のインデックスを指定します。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    \"f1 = {0} and f2 = {1} and cast(f3 as real) > 50\" \"値1\" \"値2\"");
                    Console.WriteLine();
                    Console.WriteLine("-whereinsertdate \"日数情報\"");
                    Console.WriteLine("  データを絞り込む作成日時による条件を指定します");
                    Console.WriteLine("  日数情報には year(数値), month(数値), day(数値) の何れかを指定します。");
                    Console.WriteLine("  year(数値), month(数値), day(数値) の前に < (指定日より前) か > (指定日以降) を指定できます。");
                    Console.WriteLine("  日数情報の < や > を省略すると < (指定日より前) となります。");
                    Console.WriteLine("  -where と同時に指定した場合は -whereinsertdate が優先されます。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    作成日時が「現在日時から3ヶ月前」より前のデータ");
                    Console.WriteLine("      \"month(3)\"");
                    Console.WriteLine("    作成日時が「現在日時から1年前」以降のデータ");
                    Console.WriteLine("      \">year(1)\"");
                    Console.WriteLine();
                    Console.WriteLine("-whereupdatedate \"日数情報\"");
                    Console.WriteLine("  データを絞り込む更新日時による条件を指定します");
                    Console.WriteLine("  日数情報には year(数値), month(数値), day(数値) の何れかを指定します。");
                    Console.WriteLine("  year(数値), month(数値), day(数値) の前に < (指定日より前) か > (指定日以降) を指定できます。");
                    Console.WriteLine("  日数情報の < や > を省略すると < (指定日より前) となります。");
                    Console.WriteLine("  -whereinsertdate と同時に指定した場合は -whereupdatedate が優先されます。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    更新日時が「現在日時から3ヶ月前」より前のデータ");
                    Console.WriteLine("      \"month(3)\"");
                    Console.WriteLine("    更新日時が「現在日時から1年前」以降のデータ");
                    Console.WriteLine("      \">year(1)\"");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("共通");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("-limit \"リミット情報\" ...");
                    Console.WriteLine("  レコードの処理開始位置と件数を指定します。");
                    Console.WriteLine("  数値を1つ指定すると、先頭から指定件数のみ処理されます。");
                    Console.WriteLine("  数値を2つ指定すると、指定位置から指定件数のみ処理されます。(指定位置は0から始まる数値です)");
                    Console.WriteLine("  insert、かつ、データ開始行を指定している、かつ、-limit に数値を2つ指定した際は、指定したデータ開始行より -limit の1つめの値(指定位置)が優先されます。");
                    Console.WriteLine("  例)");
                    Console.WriteLine("    先頭から10件");
                    Console.WriteLine("      \"10\"");
                    Console.WriteLine("    10件目から5件");
                    Console.WriteLine("      \"9\" \"5\"");
                    Console.WriteLine();
                    Console.WriteLine("-z \"結果ファイル名\"");
                    Console.WriteLine("  処理結果を出力します。");
                    Console.WriteLine("  終了コードとエラーメッセージをタブ区切りで出力します。");
                    Console.WriteLine("  -za が指定されていない時は、結果ファイルが存在していた時に上書きします。");
                    Console.WriteLine();
                    Console.WriteLine("-zmf");
                    Console.WriteLine("  処理結果を出力するフォルダーが存在しない時にフォルダーを作成します。");
                    Console.WriteLine();
                    Console.WriteLine("-za");
                    Console.WriteLine("  結果ファイルが存在していた時に追加書き込みします。");
                    Console.WriteLine();
                    Console.WriteLine("-zof");
                    Console.WriteLine("  結果ファイルの内容を「1行目: 終了コード 2行目: エラーメッセージ」のように2行で出力します。");
                    Console.WriteLine();
                    Console.WriteLine("-ec");
                    Console.WriteLine("  終了コードと結果ファイルに出力されるエラーメッセージの一覧を出力します。");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("注意点など");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("ファイル名やオプション値にスペースが含まれる場合はダブルクォートで括ってください。");
                    Console.WriteLine();
                    Console.WriteLine("区切り値ファイルに追加書き込みを行う時は、区切り値ファイルフォーマットやエンコーディングを統一するようにしてください。(常に同じ区切り値ファイルフォーマットやエンコーディングを指定してください)");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("オープンソースライブラリー");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("System.Data.SQLite 1.0.118.0 を使用しています。");
                    Console.WriteLine();
                    Console.WriteLine("Ude 0.1.0.0 を使用しています。");
                    Console.WriteLine();
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine("例");
                    Console.WriteLine("----------------------------------------------------------------------------");
                    Console.WriteLine();
                    Console.WriteLine("csvファイル in.csv をデータベースファイル defalut.db にinsert");
                    Console.WriteLine("> svTreeDB.exe -c insert -isv in.csv -odb default.db");
                    Console.WriteLine();
                    Console.WriteLine("プライマリーキーは項目1,項目2、数値項目は項目3として、csvファイル in.csv をデータベースファイル defalut.db にinsert");
                    Console.WriteLine("> svTreeDB.exe -c insert -isv in.csv -odb default.db -primarykey \"f1\" \"f2\" -numeric \"f3\"");
                    Console.WriteLine();
                    return;
                }

                if (sArgsDict.ContainsKey("ec"))
                {
                    //                        0         1         2         3         4         5         6         7
                    //               01234567890123456789012345678901234567890123456789012345678901234567890123456789
                    Console.WriteLine("============================================================================");
                    Console.WriteLine("sv & TreeDB                                                     {0}", vAppVer.ToString());
                    Console.WriteLine("============================================================================");
                    Console.WriteLine();
                    Console.WriteLine("終了コードと結果ファイルに出力されるエラーメッセージ");
                    Console.WriteLine();
                    Console.WriteLine(" 0");
                    Console.WriteLine("正常終了");
                    Console.WriteLine();
                    Console.WriteLine(" 1");
                    Console.WriteLine("結果ファイルを出力するフォルダーが存在しません。 '結果ファイル名'");
                    Console.WriteLine();
                    Console.WriteLine(" 2");
                    Console.WriteLine("コマンドは insert, select, update, delete の何れかを指定してください。 'コマンド'");
                    Console.WriteLine();
                    Console.WriteLine(" 3");
                    Console.WriteLine("区切り値ファイルフォーマットに使用できない値です。 '区切り値ファイルフォーマット'");
                    Console.WriteLine();
                    Console.WriteLine(" 4");
                    Console.WriteLine("区切り値ファイルフォーマットエスケープに使用できない値です。 '区切り値ファイルフォーマットエスケープ'");
                    Console.WriteLine();
                    Console.WriteLine(" 5");
                    Console.WriteLine("エンコーディングに使用できない値です。 'エンコーディング'");
                    Console.WriteLine();
                    Console.WriteLine(" 6");
                    Console.WriteLine("タイトル行は1以上の整数を指定してください。 'タイトル行'");
                    Console.WriteLine();
                    Console.WriteLine(" 7");
                    Console.WriteLine("データ開始行は1以上の整数を指定してください。 'データ開始行'");
                    Console.WriteLine();
                    Console.WriteLine(" 8");
                    Console.WriteLine("データ開始行はタイトル行より大きい値を指定してください。 'データ開始行'");
                    Console.WriteLine();
                    Console.WriteLine(" 9");
                    Console.WriteLine("値抽出に使用できない項目名です。 '項目名'");
                    Console.WriteLine();
                    Console.WriteLine("10");
                    Console.WriteLine("値抽出の正規表現でエラーが発生しました。 '正規表現'");
                    Console.WriteLine();
                    Console.WriteLine("11");
                    Console.WriteLine("出力項目に使用できない項目名です。 '項目名'");
                    Console.WriteLine();
                    Console.WriteLine("12");
                    Console.WriteLine("insertは入力区切り値ファイル名か入力値リストを指定してください。");
                    Console.WriteLine();
                    Console.WriteLine("13");
                    Console.WriteLine("insertは出力データベースファイル名を指定してください。");
                    Console.WriteLine();
                    Console.WriteLine("14");
                    Console.WriteLine("入力区切り値ファイルが存在しません。 '入力区切り値ファイル名'");
                    Console.WriteLine();
                    Console.WriteLine("15");
                    Console.WriteLine("selectは入力データベースファイル名を指定してください。");
                    Console.WriteLine();
                    Console.WriteLine("16");
                    Console.WriteLine("selectは出力区切り値ファイル名を指定してください。");
                    Console.WriteLine();
                    Console.WriteLine("17");
                    Console.WriteLine("updateは入力データベースファイル名を指定してください。");
                    Console.WriteLine();
                    Console.WriteLine("18");
                    Console.WriteLine("deleteは入力データベースファイル名を指定してください。");
                    Console.WriteLine();
                    Console.WriteLine("19");
                    Console.WriteLine("入力データベースファイルが存在しません。 '入力データベースファイル名'");
                    Console.WriteLine();
                    Console.WriteLine("20");
                    Console.WriteLine("プライマリーキーに使用できない項目名です。 '項目名'");
                    Console.WriteLine();
                    Console.WriteLine("21");
                    Console.WriteLine("数値項目に使用できない項目名です。 '項目名'");
                    Console.WriteLine();
                    Console.WriteLine("22");
                    Console.WriteLine("svTreeDBにて作成されたデータベースではありません。 '入力データベースファイル名'");
                    Console.WriteLine();
                    Console.WriteLine("23");
                    Console.WriteLine("日数情報に使用できない値です。 '日数情報'");
                    Console.WriteLine();
                    Console.WriteLine("24");
                    Console.WriteLine("検索できませんでした。where, order by, limit の何れかに問題があります。");
                    Console.WriteLine();
                    Console.WriteLine("25");
                    Console.WriteLine("リミットに使用できない値です。 'リミット情報'");
                    Console.WriteLine();
                    Console.WriteLine("26");
                    Console.WriteLine("入力項目番号に使用できない値です。 '入力項目番号'");
                    Console.WriteLine();
                    Console.WriteLine("27");
                    Console.WriteLine("値抽出新規項目に使用できない項目名です。 '項目名'");
                    Console.WriteLine();
                    Console.WriteLine("28");
                    Console.WriteLine("値抽出新規項目の正規表現でエラーが発生しました。 '正規表現'");
                    Console.WriteLine();
                    Console.WriteLine("29");
                    Console.WriteLine("セットに使用できない項目名です。 '項目名'");
                    Console.WriteLine();
                    Console.WriteLine("30");
                    Console.WriteLine("拡張セットに使用できない設定項目名です。 '設定項目名'");
                    Console.WriteLine();
                    Console.WriteLine("31");
                    Console.WriteLine("拡張セットに使用できないメソッド名です。 'メソッド名'");
                    Console.WriteLine();
                    Console.WriteLine("32");
                    Console.WriteLine("拡張セットに使用できない対象項目名です。 '対象項目名'");
                    Console.WriteLine();
                    Console.WriteLine("33");
                    Console.WriteLine("拡張セットの正規表現でエラーが発生しました。 '正規表現'");
                    Console.WriteLine();
                    Console.WriteLine("34");
                    Console.WriteLine("プライマリーキーの項目の値が重複するレコードが存在します。 '入力区切り値ファイル名'");
                    Console.WriteLine();
                    Console.WriteLine("35");
                    Console.WriteLine("タイトルに使用できない項目名です。 '項目名'");
                    Console.WriteLine();
                    Console.WriteLine("36");
                    Console.WriteLine("出力データが0件の時の出力区切り値ファイルの扱いに使用できない値です。 '出力データが0件の時の出力区切り値ファイルの扱い'");
                    Console.WriteLine();
                    Console.WriteLine("37");
                    Console.WriteLine("対象外のスイッチが指定されています。 'スイッチ'");
                    Console.WriteLine();
                    Console.WriteLine("99");
                    Console.WriteLine("例外が発生しました。 'エラーメッセージ'");
                    Console.WriteLine();
                    return;
                }



                StartTime = DateTime.Now;


                mResultFileName = "";
                vKeyName = "z";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    mResultFileName = sArgsDict[vKeyName][0];
                }


                if (0 < mResultFileName.Length)
                {
                    string vFolderName = Path.GetDirectoryName(mResultFileName);
                    bool vResultFolderExists = true;
                    if (0 < vFolderName.Length && (Directory.Exists(vFolderName) == false))
                    {
                        vResultFolderExists = false;
                    }

                    vKeyName = "zmf";
                    if (sArgsDict.ContainsKey(vKeyName) == false && vResultFolderExists == false)
                    {
                        Result(1, "結果ファイルを出力するフォルダーが存在しません。 [{0}]", mResultFileName);
                        return;
                    }
                }

                mResultAppend = false;
                vKeyName = "za";
                if (sArgsDict.ContainsKey(vKeyName))
                {
                    mResultAppend = true;
                }

                mResultOriginalFormat = false;
                vKeyName = "zof";
                if (sArgsDict.ContainsKey(vKeyName))
                {
                    mResultOriginalFormat = true;
                }


                CommandType vCommandType = (CommandType)(-1);
                vKeyName = "c";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    switch (sArgsDict[vKeyName][0].ToLower())
                    {
                        case "insert":
                            vCommandType = CommandType.Insert;
                            break;
                        case "select":
                            vCommandType = CommandType.Select;
                            break;
                        case "update":
                            vCommandType = CommandType.Update;
                            break;
                        case "delete":
                            vCommandType = CommandType.Delete;
                            break;
                        default:
                            Result(2, "コマンドは insert, select, update, delete の何れかを指定してください。 [{0}]", sArgsDict[vKeyName][0]);
                            return;
                    }
                }
                if (((int)vCommandType) < 0)
                {
                    Result(2, "コマンドは insert, select, update, delete の何れかを指定してください。");
                    return;
                }



                string vSvFileName = "";
                vKeyName = "isv";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    vSvFileName = sArgsDict[vKeyName][0];
                }


                OutputSvPath = "";
                vKeyName = "osv";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    OutputSvPath = sArgsDict[vKeyName][0];
                }



                string vInputDbFileName = "";
                vKeyName = "idb";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    vInputDbFileName = sArgsDict[vKeyName][0];
                }


                OutputDbPath = "";
                vKeyName = "odb";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    OutputDbPath = sArgsDict[vKeyName][0];
                }



                SvType vSvType = SvType.Csv;
                vKeyName = "svf";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    switch (sArgsDict[vKeyName][0].ToLower())
                    {
                        case "csv":
                            vSvType = SvType.Csv;
                            break;
                        case "csv_simple":
                        case "csvsimple":
                            vSvType = SvType.CsvSimple;
                            break;
                        case "tsv":
                            vSvType = SvType.Tsv;
                            break;
                        case "plain":
                            vSvType = SvType.Plain;
                            break;
                        default:
                            Result(3, "区切り値ファイルフォーマットに使用できない値です。 [{0}]", sArgsDict[vKeyName][0]);
                            return;
                    }
                }


                string vSvDelimiter = null;
                vKeyName = "svd";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    vSvDelimiter = sArgsDict[vKeyName][0];
                }


                BoolType vSveType = BoolType.None;
                vKeyName = "sve";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    string vSveArg = sArgsDict[vKeyName][0];
                    if (Regex.IsMatch(vSveArg, "^(?i:on|true|1)$"))
                    {
                        vSveType = BoolType.On;
                    }
                    else if (Regex.IsMatch(vSveArg, "^(?i:off|false|0)$"))
                    {
                        vSveType = BoolType.Off;
                    }
                    else
                    {
                        Result(4, "区切り値ファイルフォーマットエスケープに使用できない値です。 [{0}]", vSveArg);
                        return;
                    }
                }


                Encoding vEncoding = null;
                vKeyName = "encoding";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    string vEncodingName = sArgsDict[vKeyName][0];
                    if (Regex.IsMatch(vEncodingName, "^(?i:(shift[_-]?|s)jis|utf[_-]?8(?:wb)?|utf[_-]?16(?:be)?|jis|euc(?:[_-]?jp)?|iso-2022-jp)$"))
                    {
                        vEncoding = TextEncoding.GetEncoding(vEncodingName);
                    }
                    else
                    {
                        Result(5, "エンコーディングに使用できない値です。 [{0}]", vEncodingName);
                        return;
                    }
                }


                TitleLineNumber = 0;
                vKeyName = "tl";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    int vTitleRow;
                    if (int.TryParse(sArgsDict[vKeyName][0], out vTitleRow) == false || vTitleRow <= 0)
                    {
                        Result(6, "タイトル行は1以上の整数を指定してください。 [{0}]", sArgsDict[vKeyName][0]);
                        return;
                    }
                    else
                    {
                        TitleLineNumber = vTitleRow;
                    }
                }


                DataStartLine = 1;
                vKeyName = "dsl";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    int vDataStartRow;
                    if (int.TryParse(sArgsDict[vKeyName][0], out vDataStartRow) == false || vDataStartRow <= 0)
                    {
                        Result(7, "データ開始行は1以上の整数を指定してください。 [{0}]", sArgsDict[vKeyName][0]);
                        return;
                    }
                    else
                    {
                        DataStartLine = vDataStartRow;
                    }
                }


                if (TitleLineNumber >= DataStartLine)
                {
                    Result(8, "データ開始行はタイトル行より大きい値を指定してください。 [{0}]", DataStartLine);
                    return;
                }



                ResetStartRecordNo = false;
                vKeyName = "rnsf1";
                if (sArgsDict.ContainsKey(vKeyName))
                {
                    ResetStartRecordNo = true;
                }


                SkipEmptyRecords = false;
                vKeyName = "dnier";
                if (sArgsDict.ContainsKey(vKeyName))
                {
                    SkipEmptyRecords = true;
                }


                bool vOt = false;
                vKeyName = "ot";
                if (sArgsDict.ContainsKey(vKeyName))
                {
                    vOt = true;
                }

                bool vOrn = false;
                vKeyName = "orn";
                if (sArgsDict.ContainsKey(vKeyName))
                {
                    vOrn = true;
                }

                AppendExistingOutput = false;
                vKeyName = "osva";
                if (sArgsDict.ContainsKey(vKeyName))
                {
                    AppendExistingOutput = true;
                }

                ZeroCountOutput = vOt ? OutputDataCountZero.Title : OutputDataCountZero.ZeroByte;
                vKeyName = "osvcz";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    switch (sArgsDict[vKeyName][0].ToLower())
                    {
                        case "title":
                            ZeroCountOutput = vOt ? OutputDataCountZero.Title : OutputDataCountZero.ZeroByte;
                            break;
                        case "zerobyte":
                        case "0byte":
                        case "0":
                            ZeroCountOutput = OutputDataCountZero.ZeroByte;
                            break;
                        case "none":
                        case "no":
                            ZeroCountOutput = OutputDataCountZero.None;
                            break;
                        default:
                            Result(36, "出力データが0件の時の出力区切り値ファイルの扱いに使用できない値です。 [{0}]", sArgsDict[vKeyName][0]);
                            return;
                    }
                }

                InputValues = new List<string>();
                vKeyName = "ivl";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    InputValues = sArgsDict[vKeyName];
                }

                InputFieldRanges = new List<Range>();
                vKeyName = "ifnl";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    Regex vRegex = new Regex("^(?:(\\d+)|(\\d+)-(\\d+)|(\\d+)-|-(\\d+))$");
                    for (int vN = 0; vN <= (sArgsDict[vKeyName].Count - 1); vN++)
                    {
                        try
                        {
                            bool vAddReady = false;
                            Match vMatch = vRegex.Match(sArgsDict[vKeyName][vN]);
                            if (vMatch.Success)
                            {
                                if (0 < vMatch.Groups[1].Value.Length)
                                {
                                    int vFrom = int.Parse(vMatch.Groups[1].Value);
                                    if (0 <= vFrom)
                                    {
                                        InputFieldRanges.Add(new Range() { From = vFrom, To = vFrom });
                                        vAddReady = true;
                                    }
                                }
                                else if (0 < vMatch.Groups[2].Value.Length && 0 < vMatch.Groups[3].Value.Length)
                                {
                                    int vFrom = int.Parse(vMatch.Groups[2].Value);
                                    int vTo = int.Parse(vMatch.Groups[3].Value);
                                    if (0 <= vFrom && 0 <= vTo)
                                    {
                                        InputFieldRanges.Add(new Range() { From = vFrom, To = vTo });
                                        vAddReady = true;
                                    }
                                }
                                else if (0 < vMatch.Groups[4].Value.Length)
                                {
                                    int vFrom = int.Parse(vMatch.Groups[4].Value);
                                    if (0 <= vFrom)
                                    {
                                        InputFieldRanges.Add(new Range() { From = vFrom, To = int.MaxValue });
                                        vAddReady = true;
                                    }
                                }
                                else if (0 < vMatch.Groups[5].Value.Length)
                                {
                                    int vTo = int.Parse(vMatch.Groups[5].Value);
                                    if (0 <= vTo)
                                    {
                                        InputFieldRanges.Add(new Range() { From = (vTo != 0) ? (1) : (0), To = vTo });
                                        vAddReady = true;
                                    }
                                }
                            }
                            if (vAddReady == false)
                            {
                                throw (new Exception());
                            }
                        }
                        catch (Exception)
                        {
                            Result(26, "入力項目番号に使用できない値です。 [{0}]", sArgsDict[vKeyName][vN]);
                            return;
                        }
                    }
                }


                ExtractPatterns = new Dictionary<string, Regex>();
                vKeyName = "efl";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    List<string> vGetFieldNameList = sArgsDict[vKeyName];
                    for (int vN = 0; vN <= (vGetFieldNameList.Count - 1); vN += 2)
                    {
                        string vFieldName = vGetFieldNameList[vN];
                        string vPattern = ((vN + 1) < vGetFieldNameList.Count) ? (vGetFieldNameList[vN + 1]) : (null);
                        if (vEfRegex.IsMatch(vFieldName) == false)
                        {
                            Result(9, "値抽出に使用できない項目名です。 [{0}]", vFieldName);
                            return;
                        }

                        if (vPattern == null)
                        {
                            Result(10, "値抽出の正規表現でエラーが発生しました。 [{0}]", "");
                            return;
                        }
                        else
                        {
                            try
                            {
                                ExtractPatterns[vFieldName] = new Regex(vPattern);
                            }
                            catch (Exception)
                            {
                                Result(10, "値抽出の正規表現でエラーが発生しました。 [{0}]", vPattern);
                                return;
                            }
                        }
                    }
                }


                NewFieldExtractions = new Dictionary<string, KeyValuePair<string, Regex>>();
                vKeyName = "enfl";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    List<string> vGetEfcNameArgsList = sArgsDict[vKeyName];
                    int vEfcNo = 1;
                    for (int vN = 0; vN <= (vGetEfcNameArgsList.Count - 1); vN += 2)
                    {
                        string vFieldName = vGetEfcNameArgsList[vN];
                        string vPattern = ((vN + 1) < vGetEfcNameArgsList.Count) ? (vGetEfcNameArgsList[vN + 1]) : (null);
                        string vNewFieldName = string.Format("c{0}", vEfcNo);
                        if (vEfRegex.IsMatch(vFieldName) == false)
                        {
                            Result(27, "値抽出新規項目に使用できない項目名です。 [{0}]", vFieldName);
                            return;
                        }

                        if (vPattern == null)
                        {
                            Result(28, "値抽出新規項目の正規表現でエラーが発生しました。 [{0}]", "");
                            return;
                        }
                        else
                        {
                            try
                            {
                                NewFieldExtractions[vFieldName] = new KeyValuePair<string, Regex>(vNewFieldName, new Regex(vPattern));
                            }
                            catch (Exception)
                            {
                                Result(28, "値抽出新規項目の正規表現でエラーが発生しました。 [{0}]", vPattern);
                                return;
                            }
                        }

                        vEfcNo++;
                    }
                }


                List<Range> vOutputFieldRangeList = new List<Range>();
                vKeyName = "ofl";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    List<string> vGetFieldRangeList = sArgsDict[vKeyName];
                    Dictionary<string, Regex> vRegexDict = new Dictionary<string, Regex>()
                    {
                        { "f", new Regex("^(?:f(\\d+)|f(\\d+)-f(\\d+)|f(\\d+)-|-f(\\d+))$") },
                        { "c", new Regex("^(?:c(\\d+)|c(\\d+)-c(\\d+)|c(\\d+)-|-c(\\d+))$") },
                    };
                    for (int vN = 0; vN <= (vGetFieldRangeList.Count - 1); vN++)
                    {
                        try
                        {
                            bool vAddReady = false;
                            foreach (string vPrefix in vRegexDict.Keys)
                            {
                                Match vMatch = vRegexDict[vPrefix].Match(vGetFieldRangeList[vN]);
                                if (vMatch.Success)
                                {
                                    if (0 < vMatch.Groups[1].Value.Length)
                                    {
                                        int vFrom = int.Parse(vMatch.Groups[1].Value);
                                        if (0 >= vFrom)
                                        {
                                            continue;
                                        }

                                        vOutputFieldRangeList.Add(new Range() { Prefix = vPrefix, From = vFrom, To = vFrom });
                                        vAddReady = true;
                                        break;
                                    }
                                    else if (0 < vMatch.Groups[2].Value.Length && 0 < vMatch.Groups[3].Value.Length)
                                    {
                                        int vFrom = int.Parse(vMatch.Groups[2].Value);
                                        int vTo = int.Parse(vMatch.Groups[3].Value);
                                        if (0 >= vFrom || 0 >= vTo)
                                        {
                                            continue;
                                        }

                                        vOutputFieldRangeList.Add(new Range() { Prefix = vPrefix, From = vFrom, To = vTo });
                                        vAddReady = true;
                                        break;
                                    }
                                    else if (0 < vMatch.Groups[4].Value.Length)
                                    {
                                        int vFrom = int.Parse(vMatch.Groups[4].Value);
                                        if (0 >= vFrom)
                                        {
                                            continue;
                                        }

                                        vOutputFieldRangeList.Add(new Range() { Prefix = vPrefix, From = vFrom, To = int.MaxValue });
                                        vAddReady = true;
                                        break;
                                    }
                                    else if (0 < vMatch.Groups[5].Value.Length)
                                    {
                                        int vTo = int.Parse(vMatch.Groups[5].Value);
                                        if (0 < vTo)
                                        {
                                            vOutputFieldRangeList.Add(new Range() { Prefix = vPrefix, From = 1, To = vTo });
                                            vAddReady = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (vAddReady == false)
                            {
                                throw (new Exception());
                            }
                        }
                        catch (Exception)
                        {
                            Result(11, "出力項目に使用できない項目名です。 [{0}]", vGetFieldRangeList[vN]);
                            return;
                        }
                    }
                }



                string vAddSelectLimit = "";

                RecordLimit = int.MaxValue;
                vKeyName = "limit";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    List<string> vLimitArgList = new List<string>(sArgsDict[vKeyName]);
                    int vLimitInt;
                    if (vLimitArgList.Count < 2)
                    {
                        vLimitArgList.Insert(0, "0");
                    }
                    else if (int.TryParse(vLimitArgList[0], out vLimitInt) && 0 <= vLimitInt)
                    {
                        DataStartLine = (vLimitInt + 1);
                    }
                    else
                    {
                        Result(25, "リミットに使用できない値です。 [{0}]", vLimitArgList[0]);
                        return;
                    }
                    if (int.TryParse(vLimitArgList[1], out vLimitInt) && 0 <= vLimitInt)
                    {
                        RecordLimit = vLimitInt;
                    }
                    else
                    {
                        Result(25, "リミットに使用できない値です。 [{0}]", vLimitArgList[1]);
                        return;
                    }
                    vAddSelectLimit = string.Format("limit {0},{1}", vLimitArgList[0], vLimitArgList[1]);
                }


                SetValues = new List<KeyValuePair<string, string>>();
                vKeyName = "set";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    List<string> vGetFieldValueList = sArgsDict[vKeyName];
                    for (int vN = 0; vN <= (vGetFieldValueList.Count - 1); vN += 2)
                    {
                        string vFieldName = vGetFieldValueList[vN];
                        string vValue = ((vN + 1) < vGetFieldValueList.Count) ? (vGetFieldValueList[vN + 1]) : (null);
                        if (ColumnNamePattern.IsMatch(vFieldName) == false)
                        {
                            Result(29, "セットに使用できない項目名です。 [{0}]", vFieldName);
                            return;
                        }

                        if (vValue == null)
                        {
                            vValue = "";
                        }
                        SetValues.Add(new KeyValuePair<string, string>(vFieldName, vValue));
                    }
                }


                SetExInfos = new List<SetExInfo>();
                vKeyName = "setex";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    List<string> vGetFieldValueList = sArgsDict[vKeyName];
                    for (int vN = 0; vN <= (vGetFieldValueList.Count - 1); vN++)
                    {
                        string vSetFieldName = vGetFieldValueList[vN];
                        string vMethodName = ((vN + 1) < vGetFieldValueList.Count) ? (vGetFieldValueList[vN + 1]) : (null);
                        string vSourceFieldName = ((vN + 2) < vGetFieldValueList.Count) ? (vGetFieldValueList[vN + 2]) : (null);
                        string vArg1 = ((vN + 3) < vGetFieldValueList.Count) ? (vGetFieldValueList[vN + 3]) : (null);
                        string vArg2 = ((vN + 4) < vGetFieldValueList.Count) ? (vGetFieldValueList[vN + 4]) : (null);
                        if (ColumnNamePattern.IsMatch(vSetFieldName) == false)
                        {
                            Result(30, "拡張セットに使用できない設定項目名です。 [{0}]", vSetFieldName);
                            return;
                        }

                        if (vMethodName == null)
                        {
                            Result(31, "拡張セットに使用できないメソッド名です。 [{0}]", "");
                            return;
                        }

                        SetExMethodType vMethodType = SetExMethodType.Replace;
                        switch (vMethodName.ToLower())
                        {
                            case "trim":
                                vMethodType = SetExMethodType.Trim;
                                break;
                            case "replace":
                                vMethodType = SetExMethodType.Replace;
                                break;
                            case "re.replace":
                                vMethodType = SetExMethodType.ReReplace;
                                break;
                            case "re.match":
                                vMethodType = SetExMethodType.ReMatch;
                                break;
                            case "sc.zenhan":
                                vMethodType = SetExMethodType.ScZenHan;
                                break;
                            case "sc.specchar":
                                vMethodType = SetExMethodType.ScSpecChar;
                                break;
                            case "fs.field":
                                vMethodType = SetExMethodType.FsField;
                                break;
                            default:
                                Result(31, "拡張セットに使用できないメソッド名です。 [{0}]", vMethodName);
                                return;
                        }

                        if (vSourceFieldName == null)
                        {
                            Result(32, "拡張セットに使用できない対象項目名です。 [{0}]", "");
                            return;
                        }
                        else if (vMethodType != SetExMethodType.FsField && !ColumnNamePattern.IsMatch(vSourceFieldName))
                        {
                            Result(32, "拡張セットに使用できない対象項目名です。 [{0}]", vSourceFieldName);
                            return;
                        }

                        if (vArg1 == null)
                        {
                            if (0 <= (new int[] { (int)SetExMethodType.Replace, (int)SetExMethodType.ReReplace, (int)SetExMethodType.ReMatch }).ToList().IndexOf((int)vMethodType))
                            {
                                Result(33, "拡張セットの正規表現でエラーが発生しました。 [{0}]", "");
                                return;
                            }
                            else
                            {
                                vArg1 = "";
                            }
                        }

                        if (0 <= (new int[] { (int)SetExMethodType.Replace, (int)SetExMethodType.ReReplace, (int)SetExMethodType.ReMatch }).ToList().IndexOf((int)vMethodType) && vArg2 == null)
                        {
                            vArg2 = "";
                        }

                        Regex vPattern = null;
                        try
                        {
                            switch (vMethodType)
                            {
                                case SetExMethodType.Trim:
                                    vArg2 = vArg1;
                                    vN += 2;
                                    break;
                                case SetExMethodType.Replace:
                                    vPattern = new Regex(Regex.Escape(vArg1));
                                    vArg2 = vArg2.Replace("$", "$$");
                                    vN += 4;
                                    break;
                                case SetExMethodType.ReReplace:
                                case SetExMethodType.ReMatch:
                                    vPattern = new Regex(vArg1);
                                    vN += 4;
                                    break;
                                case SetExMethodType.ScZenHan:
                                case SetExMethodType.ScSpecChar:
                                    vArg2 = vArg1;
                                    vN += 3;
                                    break;
                                case SetExMethodType.FsField:
                                    vArg2 = vSourceFieldName;
                                    vArg2 = string.Join("", vArg2.Replace("{{", "\x01").Reverse<char>()); // 特殊な文字で一時的に置換
                                    vArg2 = string.Join("", vArg2.Replace("}}", "\x02").Reverse<char>()); // 特殊な文字で一時的に置換
                                    vN += 2;
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            Result(33, "拡張セットの正規表現でエラーが発生しました。 [{0}]", vArg1);
                            return;
                        }
                        SetExInfos.Add(new SetExInfo() { SetFieldName = vSetFieldName, MethodType = vMethodType, SourceFieldName = vSourceFieldName, Pattern = vPattern, Value = vArg2 });
                    }
                }


                TitleOverrides = new List<KeyValuePair<string, string>>();
                vKeyName = "st";
                if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                {
                    List<string> vSetTitleArgsList = sArgsDict[vKeyName];
                    for (int vN = 0; vN <= (vSetTitleArgsList.Count - 1); vN += 2)
                    {
                        string vFieldName = vSetTitleArgsList[vN];
                        string vTitle = ((vN + 1) < vSetTitleArgsList.Count) ? (vSetTitleArgsList[vN + 1]) : (null);

                        if (ColumnNamePattern.IsMatch(vFieldName) == false)
                        {
                            Result(35, "タイトルに使用できない項目名です。 [{0}]", vFieldName);
                            return;
                        }

                        if (vTitle == null)
                        {
                            vTitle = "";
                        }
                        TitleOverrides.Add(new KeyValuePair<string, string>(vFieldName, vTitle));
                    }
                }


                //------------------------------------------------------------------------------------------------------------------
                SetExApplier = delegate(Dictionary<string, string> Fields)
                {
                    // 拡張セットを実行

                    foreach (SetExInfo vSetExInfo in SetExInfos)
                    {
                        string vSourceFieldValue = Fields.ContainsKey(vSetExInfo.SourceFieldName) ? (Fields[vSetExInfo.SourceFieldName]) : ("");
                        string vFieldValue = "";
                        switch (vSetExInfo.MethodType)
                        {
                            case SetExMethodType.Trim:
                                vFieldValue = vSourceFieldValue.Trim(' ', '\x3000');
                                break;
                            case SetExMethodType.Replace:
                            case SetExMethodType.ReReplace:
                                vFieldValue = vSetExInfo.Pattern.Replace(vSourceFieldValue, vSetExInfo.Value);
                                break;
                            case SetExMethodType.ReMatch:
                                Match CurrentMatch = vSetExInfo.Pattern.Match(vSourceFieldValue);
                                if (CurrentMatch.Success)
                                {
                                    vFieldValue = ReplaceGroupPattern.Replace(vSetExInfo.Value, delegate (Match pGroupMatch)
                                    {
                                        string vValue = "";
                                        if (pGroupMatch.Success)
                                        {
                                            vValue = pGroupMatch.Groups[0].Value;

                                            try
                                            {
                                                int vN = int.Parse(pGroupMatch.Groups[2].Value);
                                                if (vN < CurrentMatch.Groups.Count)
                                                {
                                                    vValue = CurrentMatch.Groups[vN].Value;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                        return vValue;
                                    });
                                }
                                break;
                            case SetExMethodType.ScZenHan:
                                vFieldValue = vSourceFieldValue;
                                foreach (string vScMode in vSetExInfo.Value.Split('|'))
                                {
                                    switch (vScMode)
                                    {
                                        case "半角英字":
                                            vFieldValue = Convert.ZenAlphabetToHan(vFieldValue);
                                            break;
                                        case "半角数字":
                                            vFieldValue = Convert.ZenNumeralToHan(vFieldValue);
                                            break;
                                        case "半角記号":
                                            vFieldValue = Convert.ZenSymbolToHan(vFieldValue);
                                            break;
                                        case "半角カタカナ":
                                            vFieldValue = Convert.ZenKatakanaToHan(vFieldValue);
                                            break;
                                        case "全角英字":
                                            vFieldValue = Convert.HanAlphabetToZen(vFieldValue);
                                            break;
                                        case "全角数字":
                                            vFieldValue = Convert.HanNumeralToZen(vFieldValue);
                                            break;
                                        case "全角記号":
                                            vFieldValue = Convert.HanSymbolToZen(vFieldValue);
                                            break;
                                        case "全角カタカナ":
                                            vFieldValue = Convert.HanKatakanaToZen(vFieldValue);
                                            break;
                                        case "半角英数記号":
                                            vFieldValue = Convert.ZenAlphabetNumeralSymbolToHan(vFieldValue);
                                            break;
                                        case "全角英数記号":
                                            vFieldValue = Convert.HanAlphabetNumeralSymbolToZen(vFieldValue);
                                            break;
                                    }
                                }
                                break;
                            case SetExMethodType.ScSpecChar:
                                vFieldValue = vSourceFieldValue;
                                foreach (string vScSpecChar in vSetExInfo.Value.Split('|'))
                                {
                                    switch (vScSpecChar)
                                    {
                                        case "ひらがなをカタカナ":
                                            vFieldValue = Convert.ZenHiraganaToZenKatakana(vFieldValue);
                                            break;
                                        case "カタカナをひらがな":
                                            vFieldValue = Convert.HanKatakanaToZen(vFieldValue);
                                            vFieldValue = Convert.ZenKatakanaToZenHiragana(vFieldValue);
                                            break;
                                        case "特殊を標準":
                                            vFieldValue = Convert.SpecialToStandard(vFieldValue);
                                            break;
                                        case "長音をマイナス":
                                            vFieldValue = Convert.LongVowelThatIsNotKanaImmediatelyBeforeToMinus(vFieldValue);
                                            break;
                                        case "マイナスに見えるをマイナス":
                                            vFieldValue = Convert.LookLikeMinusToMinus(vFieldValue);
                                            break;
                                    }
                                }
                                break;
                            case SetExMethodType.FsField:
                                string vSetValue = vSetExInfo.Value;
                                vFieldValue = FieldRefPattern.Replace(vSetValue, delegate (Match pReplaceMatch)
                                {
                                    if (pReplaceMatch.Success)
                                    {
                                        string vField = pReplaceMatch.Groups[1].Value;
                                        if (Fields.ContainsKey(vField))
                                        {
                                            return Fields[vField];
                                        }
                                    }
                                    return "";
                                }).Replace("\x02", "}").Replace("\x01", "{"); // 特殊な文字から置換の穴埋め
                                break;
                        }
                        Fields[vSetExInfo.SetFieldName] = vFieldValue;
                    }
                };
                //------------------------------------------------------------------------------------------------------------------
                TitleWriter = delegate(TreeDBClass pTitleThread, Dictionary<string, string> pFieldDict)
                {
                    TreeDBClass vFieldsThread = pTitleThread.CreateThread("r1");

                    if (pFieldDict == null)
                    {
                        pFieldDict = new Dictionary<string, string>();
                    }
                    foreach (KeyValuePair<string, string> vField in TitleOverrides)
                    {
                        pFieldDict[vField.Key] = vField.Value;
                    }


                    Dictionary<string, List<int>> vFieldNoListDict = null;
                    if (0 < pFieldDict.Count)
                    {
                        vFieldNoListDict = new Dictionary<string, List<int>>()
                        {
                            { "f", new List<int>() },
                            { "c", new List<int>() },
                        };
                        foreach (var vGetField in pFieldDict.Keys)
                        {
                            Match vMatch = ColumnNamePattern.Match(vGetField);
                            if (vMatch.Success)
                            {
                                vFieldNoListDict[vMatch.Groups[1].Value].Add(int.Parse(vMatch.Groups[2].Value));
                            }
                        }

                        // 登録フィールドを正しい順番で登録
                        foreach (var vFieldNoList in vFieldNoListDict)
                        {
                            vFieldNoList.Value.Sort();
                            foreach (int vFieldNo in vFieldNoList.Value)
                            {
                                string vField = string.Format("{0}{1}", vFieldNoList.Key, vFieldNo);
                                if (pFieldDict.ContainsKey(vField))
                                {
                                    vFieldsThread.AddData(pFieldDict[vField], vField);
                                }
                            }
                        }

                        if (vFieldsThread.Exists(mRecordNoFieldName) == false)
                        {
                            vFieldsThread.AddData(TitleLineNumber.ToString(), mRecordNoFieldName);
                        }
                        if (vFieldsThread.Exists(mInsertDateTimeFieldName) == false)
                        {
                            vFieldsThread.AddData(StartTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), mInsertDateTimeFieldName);
                        }
                        vFieldsThread.AddData(StartTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), mUpdateDateTimeFieldName);
                    }
                };
                //------------------------------------------------------------------------------------------------------------------
                Action<bool> PrepareOutputFile = delegate(bool pFileExists)
                {
                    if (AppendExistingOutput == false || pFileExists == false)
                    {
                        if (ZeroCountOutput != OutputDataCountZero.None)
                        {
                            string vOutputSvFileFolderName = Path.GetDirectoryName(OutputSvPath);
                            if (0 < vOutputSvFileFolderName.Length && (Directory.Exists(vOutputSvFileFolderName) == false))
                            {
                                Directory.CreateDirectory(vOutputSvFileFolderName);
                            }
                        }

                        switch (ZeroCountOutput)
                        {
                            case OutputDataCountZero.Title:
                                using (StreamWriter vSw = new StreamWriter(OutputSvPath, File.Exists(vInputDbFileName))) { } // タイトル行は入力データベースがある時のみ書き込み済み
                                break;

                            case OutputDataCountZero.ZeroByte:
                                using (StreamWriter vSw = new StreamWriter(OutputSvPath)) { }
                                break;

                            case OutputDataCountZero.None:
                                if (File.Exists(OutputSvPath))
                                {
                                    File.Delete(OutputSvPath);
                                }
                                break;
                        }
                    }
                };
                //------------------------------------------------------------------------------------------------------------------



                switch (vCommandType)
                {
                    case CommandType.Insert:
                        if (vSvFileName == "" && InputValues.Count == 0)
                        {
                            Result(12, "insertは入力svファイル名か入力値リストを指定してください。");
                            return;
                        }
                        if (OutputDbPath == "")
                        {
                            Result(13, "insertは出力データベースファイル名を指定してください。");
                            return;
                        }
                        if (vSvFileName != "" && !File.Exists(vSvFileName))
                        {
                            Result(14, "入力svファイルが存在しません。 [{0}]", vSvFileName);
                            return;
                        }
                        break;

                    case CommandType.Select:
                        if (vInputDbFileName == "")
                        {
                            Result(15, "selectは入力データベースファイル名を指定してください。");
                            return;
                        }
                        if (OutputSvPath == "")
                        {
                            Result(16, "selectは出力svファイル名を指定してください。");
                            return;
                        }
                        if (File.Exists(vInputDbFileName) == false)
                        {
                            PrepareOutputFile(File.Exists(OutputSvPath));
                            Result(0, "");
                            return;
                        }
                        break;

                    case CommandType.Update:
                        if (vInputDbFileName == "")
                        {
                            Result(17, "updateは入力データベースファイル名を指定してください。");
                            return;
                        }
                        if (File.Exists(vInputDbFileName) == false)
                        {
                            Result(0, "");
                            return;
                        }
                        break;

                    case CommandType.Delete:
                        if (vInputDbFileName == "")
                        {
                            Result(18, "deleteは入力データベースファイル名を指定してください。");
                            return;
                        }
                        if (File.Exists(vInputDbFileName) == false)
                        {
                            Result(0, "");
                            return;
                        }
                        break;
                }



                if (vCommandType == CommandType.Insert)
                {
                    List<string> PrimaryKeyFields = new List<string>();
                    vKeyName = "primarykey";
                    if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                    {
                        PrimaryKeyFields.AddRange(sArgsDict[vKeyName]);
                        foreach (string vGetPrimaryKey in PrimaryKeyFields)
                        {
                            if (ColumnNamePattern.IsMatch(vGetPrimaryKey) == false)
                            {
                                Result(20, "プライマリーキーに使用できない項目名です。 [{0}]", vGetPrimaryKey);
                                return;
                            }
                        }
                    }


                    List<string> NumericFields = new List<string>();
                    vKeyName = "numeric";
                    if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                    {
                        NumericFields.AddRange(sArgsDict[vKeyName]);
                        foreach (string vGetNumericField in NumericFields)
                        {
                            if (ColumnNamePattern.IsMatch(vGetNumericField) == false)
                            {
                                Result(21, "数値項目に使用できない項目名です。 [{0}]", vGetNumericField);
                                return;
                            }
                        }
                    }


                    bool InsertSucceeded = true;
                    bool NoDuplication = false;
                    string DuplicateLogPath = "";
                    vKeyName = "noduplication";
                    if (sArgsDict.ContainsKey(vKeyName))
                    {
                        NoDuplication = true;
                        if (0 < sArgsDict[vKeyName].Count)
                        {
                            DuplicateLogPath = sArgsDict[vKeyName][0];
                        }
                    }


                    Action<Action<Func<IEnumerable<string>, bool>>> InsertRecords = delegate(Action<Func<IEnumerable<string>, bool>> pCallback)
                    {
                        // 出力DBファイルのフォルダーが無ければ作成
                        string vOutputDbFileFolderName = Path.GetDirectoryName(OutputDbPath);
                        if (0 < vOutputDbFileFolderName.Length && (Directory.Exists(vOutputDbFileFolderName) == false))
                        {
                            Directory.CreateDirectory(vOutputDbFileFolderName);
                        }


                        // データベースファイルを開く
                        TreeDBClass vTreeDB = new TreeDBClass(OutputDbPath, 256);
                        vTreeDB.BeginTransaction();
                        TreeDBClass TitleThread = null;
                        TreeDBClass DataThread = null;
                        TreeDBClass vPrimaryKeyThread = null;
                        TreeDBClass vNumericThread = null;
                        if (vTreeDB.Exists(mTitleThreadName) && vTreeDB.Exists(mDataThreadName) && vTreeDB.Exists(mPrimaryKeyThreadName) && vTreeDB.Exists(mNumericThreadName))
                        {
                            TitleThread = vTreeDB.get_Thread(mTitleThreadName);
                            DataThread = vTreeDB.get_Thread(mDataThreadName);
                            vPrimaryKeyThread = vTreeDB.get_Thread(mPrimaryKeyThreadName);
                            vNumericThread = vTreeDB.get_Thread(mNumericThreadName);
                        }
                        else
                        {
                            TitleThread = vTreeDB.CreateThread(mTitleThreadName);
                            DataThread = vTreeDB.CreateThread(mDataThreadName);
                            vPrimaryKeyThread = vTreeDB.CreateThread(mPrimaryKeyThreadName);
                            vNumericThread = vTreeDB.CreateThread(mNumericThreadName);

                            foreach (string vPrimaryKey in PrimaryKeyFields)
                            {
                                vPrimaryKeyThread.AddData(vPrimaryKey, vPrimaryKey);
                            }

                            foreach (string vNumericField in NumericFields)
                            {
                                vNumericThread.AddData(vNumericField, vNumericField);
                            }

                            vTreeDB.Commit();
                            vTreeDB.BeginTransaction();
                        }

                        PrimaryKeyFields.Clear();
                        foreach (string vPrimaryKey in vPrimaryKeyThread.Values())
                        {
                            PrimaryKeyFields.Add(vPrimaryKey);
                        }

                        int ThreadIndex = DataThread.Count - DataThread.DataCount + 1;
                        int RowIndex = 1;
                        int InsertedCount = 0;
                        int RecordNo = ResetStartRecordNo ? (1) : (DataStartLine);
                        if (1 < ThreadIndex)
                        {
                            if (int.TryParse(DataThread.get_ThreadOfNumber(ThreadIndex - 1).get_DataValue(mRecordNoFieldName), out RecordNo))
                            {
                                RecordNo++;
                                ThreadIndex = RecordNo;
                            }
                        }
                        List<string> ErrorMessages = new List<string>();
                        if (TitleLineNumber == 0 && 0 < TitleOverrides.Count)
                        {
                            TitleWriter(TitleThread, null);
                        }
                        pCallback(delegate(IEnumerable<string> pFields)
                        {
                            // pFieldsの登録

                            // 値が全て空の項目を登録しない
                            int vFieldValueLength = 0;
                            if (SkipEmptyRecords)
                            {
                                foreach (string vGetField in pFields)
                                {
                                    vFieldValueLength += vGetField.Length;
                                }
                            }

                            Dictionary<string, string> vFields = new Dictionary<string, string>();
                            Dictionary<string, string> vEditFields = new Dictionary<string, string>();

                            if (0 < InputFieldRanges.Count)
                            {
                                List<string> vGetFieldList = new List<string>(pFields);
                                int vInputFieldNo = 1;
                                foreach (Range vRange in InputFieldRanges)
                                {
                                    for (int vN = vRange.From, vTo = ((vRange.To == int.MaxValue) ? (vGetFieldList.Count) : (vRange.To)), vN2 = ((vN <= vTo) ? (1) : (-1)); vN2 > 0 ? vN <= vTo : vN >= vTo; vN += vN2)
                                    {
                                        string vFieldName = string.Format("f{0}", vInputFieldNo);
                                        string vFieldValue = (0 < vN && vN <= vGetFieldList.Count) ? (vGetFieldList[vN - 1]) : ("");
                                        vFields[vFieldName] = vFieldValue;
                                        vEditFields[vFieldName] = vFieldValue;
                                        vInputFieldNo++;
                                    }
                                }
                            }
                            else
                            {
                                int vFieldNo2 = 1;
                                foreach (string vField in pFields)
                                {
                                    string vFieldName = string.Format("f{0}", vFieldNo2);
                                    vFields[vFieldName] = vField;
                                    vEditFields[vFieldName] = vField;
                                    vFieldNo2++;
                                }
                            }

                            if (DataStartLine <= RowIndex)
                            {
                                if (SkipEmptyRecords == false || vFieldValueLength != 0)
                                {
                                    foreach (string vFieldName in vFields.Keys.ToArray())
                                    {
                                        if (ExtractPatterns.ContainsKey(vFieldName))
                                        {
                                            Match vMatch = ExtractPatterns[vFieldName].Match(vFields[vFieldName]);
                                            if (vMatch.Success)
                                            {
                                                if (vMatch.Groups.Count == 1)
                                                {
                                                    vFields[vFieldName] = vMatch.Groups[0].Value;
                                                }
                                                else
                                                {
                                                    List<string> vValueList = new List<string>();
                                                    for (int vN = 1, vTo = (vMatch.Groups.Count - 1); vN <= vTo; vN++)
                                                    {
                                                        vValueList.Add(vMatch.Groups[vN].Value);
                                                    }
                                                    vFields[vFieldName] = string.Join("", vValueList);
                                                }
                                            }
                                            else
                                            {
                                                vFields[vFieldName] = "";
                                            }
                                        }
                                    }

                                    if (0 < NewFieldExtractions.Count)
                                    {
                                        foreach (string vFieldName in vEditFields.Keys.ToArray())
                                        {
                                            if (NewFieldExtractions.ContainsKey(vFieldName))
                                            {
                                                string vNewFieldName = NewFieldExtractions[vFieldName].Key;
                                                Match vMatch = NewFieldExtractions[vFieldName].Value.Match(vEditFields[vFieldName]);
                                                if (vMatch.Success)
                                                {
                                                    if (vMatch.Groups.Count == 1)
                                                    {
                                                        vFields[vNewFieldName] = vMatch.Groups[0].Value;
                                                    }
                                                    else
                                                    {
                                                        List<string> vValueList = new List<string>();
                                                        for (int vN = 1, vTo = (vMatch.Groups.Count - 1); vN <= vTo; vN++)
                                                        {
                                                            vValueList.Add(vMatch.Groups[vN].Value);
                                                        }
                                                        vFields[vNewFieldName] = string.Join("", vValueList);
                                                    }
                                                }
                                                else
                                                {
                                                    vFields[vNewFieldName] = "";
                                                }
                                            }
                                        }
                                    }

                                    foreach (KeyValuePair<string, string> vSet in SetValues)
                                    {
                                        vFields[vSet.Key] = vSet.Value;
                                    }

                                    if (0 < SetExInfos.Count)
                                    {
                                        SetExApplier(vFields);
                                    }

                                    List<string> vData = new List<string>();
                                    if (0 < PrimaryKeyFields.Count)
                                    {
                                        foreach (string vGetPrimaryKey in PrimaryKeyFields)
                                        {
                                            if (vFields.ContainsKey(vGetPrimaryKey))
                                            {
                                                vData.Add(vFields[vGetPrimaryKey]);
                                            }
                                        }
                                    }
                                    string vKey = string.Format("r{0}", ThreadIndex);
                                    if (0 < PrimaryKeyFields.Count)
                                    {
                                        vKey = TreeDBClass.CreateKeyForVirtualTable(vData);
                                    }


                                    bool vOverwrite = DataThread.Exists(vKey);
                                    if (NoDuplication && vOverwrite)
                                    {
                                        if (0 < DuplicateLogPath.Length)
                                        {
                                            ErrorMessages.Add(string.Format("{0}行目 値 {1} は重複しています。", RowIndex, string.Join(", ", vData)));
                                        }
                                    }
                                    else
                                    {
                                        TreeDBClass vRecThread = DataThread.CreateThread(vKey);

                                        // フィールドを正しい順番で登録
                                        Dictionary<string, List<int>> vFieldNoListDict = new Dictionary<string, List<int>>()
                                        {
                                            { "f", new List<int>() },
                                            { "c", new List<int>() },
                                        };
                                        foreach (var vGetField in vFields.Keys)
                                        {
                                            Match vMatch = ColumnNamePattern.Match(vGetField);
                                            if (vMatch.Success)
                                            {
                                                vFieldNoListDict[vMatch.Groups[1].Value].Add(int.Parse(vMatch.Groups[2].Value));
                                            }
                                        }
                                        foreach (var vFieldNoList in vFieldNoListDict)
                                        {
                                            vFieldNoList.Value.Sort();
                                            foreach (int vFieldNo in vFieldNoList.Value)
                                            {
                                                string vField = string.Format("{0}{1}", vFieldNoList.Key, vFieldNo);
                                                if (vFields.ContainsKey(vField))
                                                {
                                                    vRecThread.AddData(vFields[vField], vField);
                                                }
                                            }
                                        }



                                        if (vOverwrite)
                                        {
                                            if (vRecThread.Exists(mRegisterDateTimeFieldName))
                                            {
                                                vRecThread.AddData(vRecThread.get_DataValue(mRegisterDateTimeFieldName), mInsertDateTimeFieldName);
                                                vRecThread.RemoveData(mRegisterDateTimeFieldName);
                                            }
                                        }
                                        else
                                        {
                                            vRecThread.AddData(RecordNo.ToString(), mRecordNoFieldName);
                                            vRecThread.AddData(StartTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), mInsertDateTimeFieldName);
                                            RecordNo++;
                                            ThreadIndex++;
                                        }
                                        vRecThread.AddData(StartTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), mUpdateDateTimeFieldName);

                                        InsertedCount++;
                                    }
                                }
                            }
                            else if (0 < TitleLineNumber && TitleLineNumber == RowIndex)
                            {
                                TitleWriter(TitleThread, vFields);
                            }
                            RowIndex++;

                            if (RecordLimit <= InsertedCount)
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        });


                        if (ErrorMessages.Count == 0)
                        {
                            vTreeDB.Commit();
                        }
                        else
                        {
                            vTreeDB.Rollback();
                            InsertSucceeded = false;
                        }


                        if (0 < DuplicateLogPath.Length)
                        {
                            using (StreamWriter vSw = new StreamWriter(DuplicateLogPath, false, Encoding.GetEncoding("shift_jis")))
                            {
                                foreach (string vLine in ErrorMessages)
                                {
                                    vSw.WriteLine(vLine);
                                }
                            }
                        }
                    };


                    if (vSvFileName != "")
                    {
                        if (vEncoding == null)
                        {
                            vEncoding = Ude.DetectEncoding(vSvFileName);
                            if (vEncoding == null)
                            {
                                vEncoding = Encoding.Default;
                            }
                        }

                        using (SvReader Reader = new SvReader(vSvFileName, vEncoding))
                        {
                            switch (vSvType)
                            {
                                case SvType.Csv:
                                    Reader.Delimiter = ",";
                                    Reader.Escape = true;
                                    break;

                                case SvType.CsvSimple:
                                    Reader.Delimiter = ",";
                                    Reader.Escape = false;
                                    break;

                                case SvType.Tsv:
                                    Reader.Delimiter = "\\t";
                                    Reader.Escape = false;
                                    break;

                                case SvType.Plain:
                                    Reader.Delimiter = "";
                                    Reader.Escape = false;
                                    break;
                            }
                            if (vSvDelimiter != null)
                            {
                                Reader.Delimiter = vSvDelimiter;
                            }
                            if (vSveType != BoolType.None)
                            {
                                Reader.Escape = (vSveType == BoolType.Off) ? (false) : (true);
                            }

                            InsertRecords(delegate(Func<IEnumerable<string>, bool> pRegisterFields)
                            {
                                while (Reader.EndOfStream == false)
                                {
                                    if (pRegisterFields(Reader.ReadLineSv()) == false)
                                    {
                                        break;
                                    }
                                }
                            });
                        }

                        if (InsertSucceeded == false)
                        {
                            Result(34, "プライマリーキーの項目の値が重複するレコードが存在します。 [{0}]", vSvFileName);
                            return;
                        }
                    }


                    if (0 < InputValues.Count)
                    {
                        InsertRecords(delegate(Func<IEnumerable<string>, bool> pRegisterFields)
                        {
                            pRegisterFields(InputValues);
                        });

                        if (InsertSucceeded == false)
                        {
                            Result(34, "プライマリーキーの項目の値が重複するレコードが存在します。");
                            return;
                        }
                    }
                }
                else
                {
                    TreeDBClass vTreeDB = new TreeDBClass(vInputDbFileName, 256);

                    if (vTreeDB.Exists(mTitleThreadName) == false || vTreeDB.Exists(mDataThreadName) == false || vTreeDB.Exists(mPrimaryKeyThreadName) == false || vTreeDB.Exists(mNumericThreadName) == false)
                    {
                        Result(22, "svTreeDBにて作成されたデータベースではありません。 [{0}]", vInputDbFileName);
                        return;
                    }
                    TreeDBClass vTitleThread = vTreeDB.get_Thread(mTitleThreadName);
                    TreeDBClass vDataThread = vTreeDB.get_Thread(mDataThreadName);
                    TreeDBClass vPrimaryKeyThread = vTreeDB.get_Thread(mPrimaryKeyThreadName);
                    TreeDBClass vNumericThread = vTreeDB.get_Thread(mNumericThreadName);



                    List<string> vArgFieldList = new List<string>();
                    string vWhere = "";
                    vKeyName = "where";
                    if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                    {
                        List<string> vWhereArgList = sArgsDict[vKeyName];
                        vWhere = vWhereArgList[0];
                        foreach (Match vMatch in Regex.Matches(vWhere, "[fc]\\d+"))
                        {
                            string vPhName = vMatch.Groups[0].Value;
                            if (vArgFieldList.Contains(vPhName) == false)
                            {
                                vArgFieldList.Add(vPhName);
                            }
                        }

                        List<string> vWhereValArgList = new List<string>();
                        for (int vN = 1, vTo = (vWhereArgList.Count - 1); vN <= vTo; vN++)
                        {
                            vWhereValArgList.Add(TreeDBClass.EscapeString(vWhereArgList[vN]));
                        }
                        vWhere = string.Format(vWhere, vWhereValArgList.ToArray());
                    }


                    vKeyName = "whereinsertdate";
                    if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                    {
                        string vWhereInsertDateArg = sArgsDict[vKeyName][0];
                        DateTime vDt;
                        try
                        {
                            Match vMatch = Regex.Match(vWhereInsertDateArg, "^([<>]?)(?i:(year|month|day))\\((\\d+)\\)$");
                            if (vMatch.Success)
                            {
                                string vDtOption = vMatch.Groups[1].Value;
                                string vUnit = vMatch.Groups[2].Value;
                                int vValue = int.Parse(vMatch.Groups[3].Value) * -1;
                                switch (vUnit.ToLower())
                                {
                                    case "year":
                                        vDt = StartTime.AddYears(vValue);
                                        break;

                                    case "month":
                                        vDt = StartTime.AddMonths(vValue);
                                        break;

                                    case "day":
                                        vDt = StartTime.AddDays(vValue);
                                        break;

                                    default:
                                        vDt = StartTime; // この分岐には来ないが vDt に代入しないとならないための処理
                                        break;
                                }

                                vArgFieldList.Clear();
                                vArgFieldList.Add(mInsertDateTimeFieldName);
                                vArgFieldList.Add(mRegisterDateTimeFieldName);
                                StringBuilder vBd = new StringBuilder();
                                vBd.Append(string.Format(CultureInfo.InvariantCulture, "({0} <> '' and {0} {1} '{2:yyyy/MM/dd 00:00:00}')", mInsertDateTimeFieldName, (vDtOption == ">") ? (">=") : ("<"), vDt));
                                vBd.Append(" or ");
                                vBd.Append(string.Format(CultureInfo.InvariantCulture, "({0} <> '' and {0} {1} '{2:yyyy/MM/dd 00:00:00}')", mRegisterDateTimeFieldName, (vDtOption == ">") ? (">=") : ("<"), vDt));
                                vWhere = vBd.ToString();
                            }
                            else
                            {
                                throw (new Exception());
                            }
                        }
                        catch (Exception)
                        {
                            Result(23, "日数情報に使用できない値です。 [{0}]", vWhereInsertDateArg);
                            return;
                        }
                    }


                    vKeyName = "whereupdatedate";
                    if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                    {
                        string vWhereUpdateDateArg = sArgsDict[vKeyName][0];
                        DateTime vDt;
                        try
                        {
                            Match vMatch = Regex.Match(vWhereUpdateDateArg, "^([<>]?)(?i:(year|month|day))\\((\\d+)\\)$");
                            if (vMatch.Success)
                            {
                                string vDtOption = vMatch.Groups[1].Value;
                                string vUnit = vMatch.Groups[2].Value;
                                int vValue = int.Parse(vMatch.Groups[3].Value) * -1;
                                switch (vUnit.ToLower())
                                {
                                    case "year":
                                        vDt = StartTime.AddYears(vValue);
                                        break;

                                    case "month":
                                        vDt = StartTime.AddMonths(vValue);
                                        break;

                                    case "day":
                                        vDt = StartTime.AddDays(vValue);
                                        break;

                                    default:
                                        vDt = StartTime; // この分岐には来ないが vDt に代入しないとならないための処理
                                        break;
                                }

                                vArgFieldList.Clear();
                                vArgFieldList.Add(mUpdateDateTimeFieldName);
                                vArgFieldList.Add(mRegisterDateTimeFieldName);
                                StringBuilder vBd = new StringBuilder();
                                vBd.Append(string.Format(CultureInfo.InvariantCulture, "({0} <> '' and {0} {1} '{2:yyyy/MM/dd 00:00:00}')", mUpdateDateTimeFieldName, (vDtOption == ">") ? (">=") : ("<"), vDt));
                                vBd.Append(" or ");
                                vBd.Append(string.Format(CultureInfo.InvariantCulture, "({0} <> '' and {0} {1} '{2:yyyy/MM/dd 00:00:00}')", mRegisterDateTimeFieldName, (vDtOption == ">") ? (">=") : ("<"), vDt));
                                vWhere = vBd.ToString();
                            }
                            else
                            {
                                throw (new Exception());
                            }
                        }
                        catch (Exception)
                        {
                            Result(23, "日数情報に使用できない値です。 [{0}]", vWhereUpdateDateArg);
                            return;
                        }
                    }


                    List<TreeDBClass.SortExArgument> vSortExList = new List<TreeDBClass.SortExArgument>();
                    vKeyName = "orderby";
                    if (sArgsDict.ContainsKey(vKeyName) && 0 < sArgsDict[vKeyName].Count)
                    {
                        List<string> vGetOrderbyList = sArgsDict[vKeyName];

                        for (int vN = 0; vN <= (vGetOrderbyList.Count - 1); vN += 2)
                        {
                            string vFieldName = vGetOrderbyList[vN];
                            TreeDBClass.eSortOrder vSortOrder = (((vN + 1) < vGetOrderbyList.Count) && vGetOrderbyList[vN + 1].ToLower() == ("desc")) ? (TreeDBClass.eSortOrder.Desc) : (TreeDBClass.eSortOrder.Asc);
                            TreeDBClass.eValueType vValueType = vNumericThread.Exists(vFieldName) ? (TreeDBClass.eValueType.Numeric) : (TreeDBClass.eValueType.String);
                            vSortExList.Add(new TreeDBClass.SortExArgument(vFieldName, vSortOrder, vValueType));
                        }
                    }


                    IEnumerable<string> vKeyNames = null;
                    if (0 < vArgFieldList.Count || 0 < vSortExList.Count || 0 < vAddSelectLimit.Length)
                    {
                        try
                        {
                            vKeyNames = vDataThread.SearchEx(vArgFieldList, vWhere, vSortExList.Count == 0 ? null : vSortExList, vAddSelectLimit);
                        }
                        catch (Exception)
                        {
                            Result(24, "検索できませんでした。where, order by, limit の何れかに問題があります。");
                            return;
                        }
                    }
                    else
                    {
                        vKeyNames = vDataThread.Keys();
                    }


                    if (vCommandType == CommandType.Select)
                    {
                        string vOutputSvFileFolderName = Path.GetDirectoryName(OutputSvPath);
                        if (0 < vOutputSvFileFolderName.Length && (Directory.Exists(vOutputSvFileFolderName) == false))
                        {
                            Directory.CreateDirectory(vOutputSvFileFolderName);
                        }

                        if (vEncoding == null)
                        {
                            vEncoding = Encoding.GetEncoding("shift_jis");
                        }
                        bool vExistedOutputSvFile = File.Exists(OutputSvPath);
                        int vDataCount = 0;
                        using (SvWriter vSw = new SvWriter(OutputSvPath, AppendExistingOutput, vEncoding))
                        {
                            switch (vSvType)
                            {
                                case SvType.Csv:
                                    vSw.Delimiter = ",";
                                    vSw.Escape = true;
                                    break;

                                case SvType.CsvSimple:
                                    vSw.Delimiter = ",";
                                    vSw.Escape = false;
                                    break;

                                case SvType.Tsv:
                                    vSw.Delimiter = "\\t";
                                    vSw.Escape = false;
                                    break;

                                case SvType.Plain:
                                    vSw.Delimiter = "";
                                    vSw.Escape = false;
                                    break;
                            }
                            if (vSvDelimiter != null)
                            {
                                vSw.Delimiter = vSvDelimiter;
                            }
                            if (vSveType != BoolType.None)
                            {
                                vSw.Escape = (vSveType == BoolType.Off) ? (false) : (true);
                            }

                            if (vOt)
                            {
                                if (!AppendExistingOutput || !vExistedOutputSvFile)
                                {
                                    if (0 < vTitleThread.Count || 0 < TitleOverrides.Count)
                                    {
                                        Dictionary<string, string> vFieldNameDict = new Dictionary<string, string>();
                                        foreach (KeyValuePair<string, string> vField in TitleOverrides)
                                        {
                                            vFieldNameDict[vField.Key] = vField.Value;
                                        }

                                        TreeDBClass vFieldsThread = vTitleThread.get_Thread("r1");


                                        List<string> vTitleLineList = new List<string>();
                                        if (vOrn)
                                        {
                                            vTitleLineList.Add("レコード番号");
                                        }


                                        // 出力するフィールド名を設定
                                        int vMaxFieldNo = 1;
                                        int vMaxCustFieldNo = 1;
                                        List<string> vAllFieldNameList = new List<string>(vFieldsThread.Keys());
                                        vAllFieldNameList.AddRange(vFieldNameDict.Keys);
                                        foreach (string vField in vAllFieldNameList)
                                        {
                                            Match vMatch = ColumnNamePattern.Match(vField);
                                            if (vMatch.Success)
                                            {
                                                string vPrefix = vMatch.Groups[1].Value;
                                                int vFieldNo = int.Parse(vMatch.Groups[2].Value);
                                                if (vPrefix == "f" && vMaxFieldNo < vFieldNo)
                                                {
                                                    vMaxFieldNo = vFieldNo;
                                                }
                                                else if (vPrefix == "c" && vMaxCustFieldNo < vFieldNo)
                                                {
                                                    vMaxCustFieldNo = vFieldNo;
                                                }
                                            }
                                        }


                                        if (0 < vOutputFieldRangeList.Count)
                                        {
                                            foreach (Range vRange in vOutputFieldRangeList)
                                            {
                                                string vPrefix = vRange.Prefix;
                                                int vFrom = vRange.From;
                                                int vTo = vRange.To;
                                                int vDir = (vFrom <= vTo) ? (1) : (-1);
                                                if (vTo == int.MaxValue)
                                                {
                                                    vTo = (vPrefix == "f") ? (vMaxFieldNo) : (vMaxCustFieldNo);
                                                }

                                                for (int vFieldNo = vFrom; vDir > 0 ? vFieldNo <= vTo : vFieldNo >= vTo; vFieldNo += vDir)
                                                {
                                                    string vField = string.Format("{0}{1}", vPrefix, vFieldNo);
                                                    if (vFieldNameDict.ContainsKey(vField))
                                                    {
                                                        vTitleLineList.Add(vFieldNameDict[vField]);
                                                    }
                                                    else if (vFieldsThread.Exists(vField))
                                                    {
                                                        vTitleLineList.Add(vFieldsThread.get_DataValue(vField));
                                                    }
                                                    else
                                                    {
                                                        vTitleLineList.Add("");
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            for (int vFieldNo = 1; vFieldNo <= vMaxFieldNo; vFieldNo++)
                                            {
                                                string vField = string.Format("f{0}", vFieldNo);
                                                if (vFieldNameDict.ContainsKey(vField))
                                                {
                                                    vTitleLineList.Add(vFieldNameDict[vField]);
                                                }
                                                else if (vFieldsThread.Exists(vField))
                                                {
                                                    vTitleLineList.Add(vFieldsThread.get_DataValue(vField));
                                                }
                                                else
                                                {
                                                    vTitleLineList.Add("");
                                                }
                                            }
                                        }

                                        vSw.WriteLineSv(vTitleLineList.ToArray());
                                    }
                                }
                            }

                            foreach (string vKey in vKeyNames)
                            {
                                TreeDBClass vRecThread = vDataThread.get_Thread(vKey);

                                List<string> vOutputLineList = new List<string>();
                                if (vOrn)
                                {
                                    vOutputLineList.Add(vRecThread.get_DataValue(mRecordNoFieldName));
                                }

                                Dictionary<string, string> vFields = new Dictionary<string, string>();
                                if (0 < SetValues.Count || 0 < SetExInfos.Count)
                                {
                                    foreach (string vField in vRecThread.Keys())
                                    {
                                        if (ColumnNamePattern.Match(vField).Success)
                                        {
                                            vFields[vField] = vRecThread.get_DataValue(vField);
                                        }
                                    }

                                    if (0 < SetValues.Count)
                                    {
                                        foreach (KeyValuePair<string, string> vField in SetValues)
                                        {
                                            vFields[vField.Key] = vField.Value;
                                        }
                                    }

                                    if (0 < SetExInfos.Count)
                                    {
                                        SetExApplier(vFields);
                                    }
                                }

                                // 出力するフィールドを設定
                                int vMaxFieldNo = 1;
                                int vMaxCustFieldNo = 1;
                                List<string> vAllFieldNameList = new List<string>(vRecThread.Keys());
                                vAllFieldNameList.AddRange(vFields.Keys);
                                foreach (string vField in vAllFieldNameList)
                                {
                                    Match vMatch = ColumnNamePattern.Match(vField);
                                    if (vMatch.Success)
                                    {
                                        string vPrefix = vMatch.Groups[1].Value;
                                        int vFieldNo = int.Parse(vMatch.Groups[2].Value);
                                        if (vPrefix == "f" && vMaxFieldNo < vFieldNo)
                                        {
                                            vMaxFieldNo = vFieldNo;
                                        }
                                        else if (vPrefix == "c" && vMaxCustFieldNo < vFieldNo)
                                        {
                                            vMaxCustFieldNo = vFieldNo;
                                        }
                                    }
                                }


                                if (0 < vOutputFieldRangeList.Count)
                                {
                                    foreach (Range vRange in vOutputFieldRangeList)
                                    {
                                        string vPrefix = vRange.Prefix;
                                        int vFrom = vRange.From;
                                        int vTo = vRange.To;
                                        int vDir = (vFrom <= vTo) ? (1) : (-1);
                                        if (vTo == int.MaxValue)
                                        {
                                            vTo = (vPrefix == "f") ? (vMaxFieldNo) : (vMaxCustFieldNo);
                                        }

                                        for (int vFieldNo = vFrom; vDir > 0 ? vFieldNo <= vTo : vFieldNo >= vTo; vFieldNo += vDir)
                                        {
                                            string vField = string.Format("{0}{1}", vPrefix, vFieldNo);
                                            if (vFields.ContainsKey(vField))
                                            {
                                                vOutputLineList.Add(vFields[vField]);
                                            }
                                            else if (vRecThread.Exists(vField))
                                            {
                                                vOutputLineList.Add(vRecThread.get_DataValue(vField));
                                            }
                                            else
                                            {
                                                vOutputLineList.Add("");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    for (int vFieldNo = 1; vFieldNo <= vMaxFieldNo; vFieldNo++)
                                    {
                                        string vField = string.Format("f{0}", vFieldNo);
                                        if (vFields.ContainsKey(vField))
                                        {
                                            vOutputLineList.Add(vFields[vField]);
                                        }
                                        else if (vRecThread.Exists(vField))
                                        {
                                            vOutputLineList.Add(vRecThread.get_DataValue(vField));
                                        }
                                        else
                                        {
                                            vOutputLineList.Add("");
                                        }
                                    }
                                }

                                vSw.WriteLineSv(vOutputLineList.ToArray());
                                vDataCount++;
                            }
                        }

                        if (vDataCount == 0)
                        {
                            PrepareOutputFile(vExistedOutputSvFile);
                        }
                    }
                    else if (vCommandType == CommandType.Update)
                    {
                        vTreeDB.BeginTransaction();

                        // titleのsetを行う
                        if (0 < TitleOverrides.Count)
                        {
                            TitleWriter(vTitleThread, null);
                        }

                        foreach (string vKey in vKeyNames)
                        {
                            TreeDBClass vRecThread = vDataThread.get_Thread(vKey);

                            // setを行う
                            if (0 < SetValues.Count)
                            {
                                foreach (KeyValuePair<string, string> vSet in SetValues)
                                {
                                    vRecThread.AddData(vSet.Value, vSet.Key);
                                }

                                // insertDateTime が無かった時用に registerDateTime を insertDateTime にもコピーして registerDateTime を削除する
                                if (vRecThread.Exists(mRegisterDateTimeFieldName))
                                {
                                    vRecThread.AddData(vRecThread.get_DataValue(mRegisterDateTimeFieldName), mInsertDateTimeFieldName);
                                    vRecThread.RemoveData(mRegisterDateTimeFieldName);
                                }

                                // updateDateTime も登録
                                vRecThread.AddData(StartTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), mUpdateDateTimeFieldName);
                            }

                            // setExを行う
                            if (0 < SetExInfos.Count)
                            {
                                Dictionary<string, string> vFields = new Dictionary<string, string>();
                                foreach (KeyValuePair<string, string> vField in vRecThread.KeysAndValues())
                                {
                                    vFields[vField.Key] = vField.Value;
                                }

                                if (0 < vFields.Count)
                                {
                                    SetExApplier(vFields);

                                    foreach (KeyValuePair<string, string> vField in vFields)
                                    {
                                        vRecThread.AddData(vField.Value, vField.Key);
                                    }

                                    // insertDateTime が無かった時用に registerDateTime を insertDateTime にもコピーして registerDateTime を削除する
                                    if (vRecThread.Exists(mRegisterDateTimeFieldName))
                                    {
                                        vRecThread.AddData(vRecThread.get_DataValue(mRegisterDateTimeFieldName), mInsertDateTimeFieldName);
                                        vRecThread.RemoveData(mRegisterDateTimeFieldName);
                                    }

                                    // updateDateTime も登録
                                    vRecThread.AddData(StartTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), mUpdateDateTimeFieldName);
                                }
                            }
                        }

                        vTreeDB.Commit();
                    }
                    else if (vCommandType == CommandType.Delete)
                    {
                        vTreeDB.BeginTransaction();

                        string[] vKeys = vKeyNames.ToArray();
                        for (int vN = 0; vN <= (vKeys.Length - 1); vN++)
                        {
                            string vKey = vKeys[vN];

                            vDataThread.RemoveData(vKey);
                        }

                        vTreeDB.Commit();
                    }
                }


                Result(0, "");
            }
            catch (Exception ex)
            {
                Result(99, "例外が発生しました。 [{0}]", ex.ToString().Replace("\r\n", " "));
            }
        }

        public static void Result(int exitCode, string message, params object[] param)
        {
            message = string.Format(message, param);

            if (0 < mResultFileName.Length)
            {
                string vFolderName = Path.GetDirectoryName(mResultFileName);
                if (0 < vFolderName.Length && (Directory.Exists(vFolderName) == false))
                {
                    Directory.CreateDirectory(vFolderName);
                }

                string vContent = exitCode.ToString() + ((0 < message.Length) ? ((mResultOriginalFormat ? "\r\n" : "\t") + message) : (""));
                try
                {
                    using (StreamWriter vSw = new StreamWriter(mResultFileName, mResultAppend, Encoding.GetEncoding("shift_jis")))
                    {
                        vSw.WriteLine(vContent);
                    }
                }
                catch (Exception ex)
                {
                }
            }

            if (0 < message.Length)
            {
                Console.WriteLine(message);
            }

            Environment.ExitCode = exitCode;
        }
    }
}
