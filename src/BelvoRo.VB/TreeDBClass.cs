using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;

namespace svTreeDB.BelvoRo.VB
{
    // TreeDB: 名前の付いたスレッドの木を1つのSQLiteファイルに保存します
    // スレッドは子スレッドとデータ項目 (名前 → 文字列の値) を登録順に持ちます
    // このオブジェクトはルートスレッド、または、その下のスレッドです
    public class TreeDBClass
    {
        public enum eSortOrder
        {
            Asc,
            Desc
        }

        public enum eValueType
        {
            String,
            Numeric
        }

        public class SortExArgument
        {
            public string FieldName;
            public eSortOrder SortOrder;
            public eValueType ValueType;

            public SortExArgument(string pFieldName, eSortOrder pSortOrder, eValueType pValueType)
            {
                FieldName = pFieldName;
                SortOrder = pSortOrder;
                ValueType = pValueType;
            }
        }

        // 1つのファイルの全スレッドで共有する接続
        class Database
        {
            public SQLiteConnection Connection;
            public SQLiteTransaction Transaction;
        }

        static readonly SqlModuleInterface mSql = new SQLiteSqlModule();

        // tree: 1行が1つの子 (value が null の行はスレッド、それ以外はデータ項目)、id の順が登録順
        static readonly string mCreateTableSql = "create table if not exists tree (id integer primary key, parentId integer not null, name text not null, value text, unique (parentId, name))";

        readonly Database mDatabase;
        readonly long mId;  // ルートは 0、存在しないスレッドは -1

        public TreeDBClass(string pPath, int pCacheSize)
        {
            mDatabase = new Database() { Connection = new SQLiteConnection(new SQLiteConnectionStringBuilder() { DataSource = pPath }.ToString()) };
            mDatabase.Connection.Open();
            Execute("pragma cache_size = " + mSql.EscapeNumeric(pCacheSize.ToString()));
            Execute(mCreateTableSql);
            mId = 0;
        }

        TreeDBClass(Database pDatabase, long pId)
        {
            mDatabase = pDatabase;
            mId = pId;
        }

        public void BeginTransaction()
        {
            mDatabase.Transaction = mDatabase.Connection.BeginTransaction();
        }

        public void Commit()
        {
            mDatabase.Transaction.Commit();
            mDatabase.Transaction = null;
        }

        public void Rollback()
        {
            mDatabase.Transaction.Rollback();
            mDatabase.Transaction = null;
        }

        public bool Exists(string pName)
        {
            return 0 < Query("select id " + Children(pName, ""), pReader => pReader.GetInt64(0)).Count;
        }

        public TreeDBClass CreateThread(string pName)
        {
            CheckExists();
            Execute(string.Format("insert or ignore into tree (parentId, name) values ({0}, {1})", Id, mSql.EscapeString(pName)));
            return get_Thread(pName);
        }

        public TreeDBClass get_Thread(string pName)
        {
            List<long> vIdList = Query("select id " + Children(pName, " and value is null"), pReader => pReader.GetInt64(0));
            return new TreeDBClass(mDatabase, (0 < vIdList.Count) ? (vIdList[0]) : (-1));
        }

        public TreeDBClass get_ThreadOfNumber(int pNumber)
        {
            List<long> vIdList = Query(string.Format("select id {0} order by id limit 1 offset {1}", Children(null, " and value is null"), mSql.EscapeNumeric((pNumber - 1).ToString(CultureInfo.InvariantCulture))), pReader => pReader.GetInt64(0));
            return new TreeDBClass(mDatabase, (0 < vIdList.Count) ? (vIdList[0]) : (-1));
        }

        public void AddData(string pValue, string pName)
        {
            CheckExists();
            Execute(string.Format("insert into tree (parentId, name, value) values ({0}, {1}, {2}) on conflict (parentId, name) do update set value = excluded.value", Id, mSql.EscapeString(pName), mSql.EscapeString(pValue)));
        }

        public void RemoveData(string pName)
        {
            Execute("with recursive removed (id) as (select id " + Children(pName, "") + " union all select tree.id from tree join removed on tree.parentId = removed.id) delete from tree where id in (select id from removed)");
        }

        public string get_DataValue(string pName)
        {
            List<string> vValueList = Query("select value " + Children(pName, " and value is not null"), pReader => pReader.GetString(0));
            return (0 < vValueList.Count) ? (vValueList[0]) : ("");
        }

        public int Count
        {
            get { return Query("select count(*) " + Children(null, ""), pReader => pReader.GetInt32(0))[0]; }
        }

        public int DataCount
        {
            get { return Query("select count(*) " + Children(null, " and value is not null"), pReader => pReader.GetInt32(0))[0]; }
        }

        public List<string> Keys()
        {
            return Query("select name " + Children(null, "") + " order by id", pReader => pReader.GetString(0));
        }

        public List<string> Values()
        {
            return Query("select value " + Children(null, " and value is not null") + " order by id", pReader => pReader.GetString(0));
        }

        public List<KeyValuePair<string, string>> KeysAndValues()
        {
            return Query("select name, value " + Children(null, " and value is not null") + " order by id", pReader => new KeyValuePair<string, string>(pReader.GetString(0), pReader.GetString(1)));
        }

        // 子スレッドを1行、fieldNames と sorts の項目名を列 (子スレッドのその名前のデータ項目の値、無い時は '') とする仮想テーブルを
        // where, order by, limit で検索して、子スレッドの名前を返します
        public List<string> SearchEx(List<string> pFieldNames, string pWhere, List<SortExArgument> pSorts, string pLimit)
        {
            List<SortExArgument> vSorts = pSorts ?? new List<SortExArgument>();
            IEnumerable<string> vColumns = pFieldNames.Concat(vSorts.Select(pSort => pSort.FieldName)).Distinct().Select(pName =>
                string.Format(", coalesce((select value from tree where parentId = thread.id and name = {0} and value is not null), '') as {1}", mSql.EscapeString(pName), pName));
            IEnumerable<string> vOrderBy = vSorts.Select(pSort =>
                string.Format((pSort.ValueType == eValueType.Numeric) ? ("cast({0} as real) {1}, ") : ("{0} {1}, "), pSort.FieldName, (pSort.SortOrder == eSortOrder.Desc) ? ("desc") : ("asc")));

            string vSql = string.Format("select treeDBName from (select id as treeDBId, name as treeDBName{0} from tree as thread where parentId = {1} and value is null){2} order by {3}treeDBId {4}",
                string.Concat(vColumns), Id, (0 < pWhere.Length) ? (" where " + pWhere) : (""), string.Concat(vOrderBy), pLimit);
            return Query(vSql, pReader => pReader.GetString(0));
        }

        public static string EscapeString(string pValue)
        {
            return mSql.EscapeString(pValue);
        }

        // プライマリーキーの値のリストからレコードのスレッド名を作ります (値の長さを前に付けて、異なるリストが同じ名前にならないようにします)
        public static string CreateKeyForVirtualTable(List<string> pValues)
        {
            return string.Concat(pValues.Select(pValue => pValue.Length.ToString() + ":" + pValue));
        }

        string Id
        {
            get { return mSql.EscapeNumeric(mId.ToString(CultureInfo.InvariantCulture)); }
        }

        // 存在しないスレッドに子を登録すると、存在しない全てのスレッドで共有されてしまうため例外とします
        void CheckExists()
        {
            if (mId < 0)
            {
                throw (new InvalidOperationException("スレッドが存在しません。"));
            }
        }

        // このスレッドの子 (pName を指定した時はその名前の子) の from where 句
        string Children(string pName, string pCondition)
        {
            return "from tree where parentId = " + Id + ((pName != null) ? (" and name = " + mSql.EscapeString(pName)) : ("")) + pCondition;
        }

        void Execute(string pSql)
        {
            using (SQLiteCommand vCommand = new SQLiteCommand(pSql, mDatabase.Connection, mDatabase.Transaction))
            {
                vCommand.ExecuteNonQuery();
            }
        }

        List<T> Query<T>(string pSql, Func<SQLiteDataReader, T> pRow)
        {
            List<T> vList = new List<T>();
            using (SQLiteCommand vCommand = new SQLiteCommand(pSql, mDatabase.Connection, mDatabase.Transaction))
            using (SQLiteDataReader vReader = vCommand.ExecuteReader())
            {
                while (vReader.Read())
                {
                    vList.Add(pRow(vReader));
                }
            }
            return vList;
        }
    }
}
