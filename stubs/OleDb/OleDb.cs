// 替身（stand-in）：Mono 的 System.Data.OleDb 没有实现，Jet/Access 引擎也无法取得。
// 这里用 Mono.Data.Sqlite 代替 OLE DB 提供程序，只有 mywork 和页面用到的成员；
// 它接受页面发出的 Jet SQL：SELECT TOP n、DateDiff('d',a,b)、Now()、[方括号] 名称和中文名称。
// 编译进网站程序集，同名类型优先于 System.Data 中的（CS0436）。
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection conn;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(JetDateDiff));
            SqliteFunction.RegisterFunction(typeof(JetNow));
        }

        //连接字符串中只用 Data Source，|DataDirectory| 为网站的 App_Data
        public OleDbConnection(string connectionString)
        {
            // Only Data Source is read here, and Provider and every other key are dropped, whereas
            // OleDbConnection hands the whole string to the provider.
            string file = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            file = file.Replace("|DataDirectory|", Convert.ToString(AppDomain.CurrentDomain.GetData("DataDirectory")) + "/");
            conn = new SqliteConnection("Data Source=" + file + ";Version=3;FailIfMissing=True");
        }

        public void Open()
        {
            conn.Open();
        }

        public void Close()
        {
            conn.Close();
        }

        public void Dispose()
        {
            conn.Dispose();
        }

        //把 Jet SQL 改成 SQLite 能执行的语句：SELECT TOP n ... 改为 SELECT ... LIMIT n
        internal static string Jet(string sql)
        {
            Match m = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
            return m.Success ? "SELECT " + sql.Substring(m.Length) + " LIMIT " + m.Groups[1].Value : sql;
        }
    }

    public class OleDbCommand
    {
        private SqliteCommand cmd;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            // The SQL text is rewritten before it runs, unlike OleDbCommand, which passes its text
            // unchanged to the provider.
            cmd = new SqliteCommand(OleDbConnection.Jet(sql), connection.conn);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(cmd.ExecuteReader(behavior));
        }

        public int ExecuteNonQuery()
        {
            return cmd.ExecuteNonQuery();
        }
    }

    //读出全部结果后马上关闭 SQLite 的读取器：页面没有关闭的读取器（如 Response.Redirect 之后）不会锁住数据库，
    //与 Jet 一样不妨碍其他连接写入
    public class OleDbDataReader : IDisposable
    {
        private DataTable table = new DataTable();
        private int row = -1;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            table.Load(reader);
            reader.Close();
        }

        public object this[string name]
        {
            get { return table.Rows[row][name]; }
        }

        public bool Read()
        {
            return ++row < table.Rows.Count;
        }

        /// <summary>
        /// Close does nothing in this stub, since the rows were already loaded and the SQLite
        /// reader closed; the real OleDbDataReader.Close releases the open reader.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter
    {
        private SqliteDataAdapter da;

        public OleDbDataAdapter(string sql, OleDbConnection connection)
        {
            da = new SqliteDataAdapter(OleDbConnection.Jet(sql), connection.conn);
        }

        public int Fill(DataSet dataSet)
        {
            return da.Fill(dataSet);
        }
    }

    //Jet 的 DateDiff('d', 开始, 结束)：两个日期之间相差的天数
    [SqliteFunction(Name = "DateDiff", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class JetDateDiff : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime a, b;
            if (!"d".Equals(Convert.ToString(args[0]), StringComparison.OrdinalIgnoreCase)
                || !DateTime.TryParse(Convert.ToString(args[1]), CultureInfo.InvariantCulture, DateTimeStyles.None, out a)
                || !DateTime.TryParse(Convert.ToString(args[2]), CultureInfo.InvariantCulture, DateTimeStyles.None, out b))
            {
                return null;
            }
            return (long)(b.Date - a.Date).TotalDays;
        }
    }

    //Jet 的 Now()：本地的当前时间
    [SqliteFunction(Name = "Now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class JetNow : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
