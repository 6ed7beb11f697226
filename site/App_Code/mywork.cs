/*
 * Runs SQL text through OLE DB on the connection string named mdb. It returns an open reader, a
 * DataSet, an affected-row count or a counted row total, and it offers a keyword test for input
 * text.
 */
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;

/// <summary>
/// 数据库操作，连接字符串在 web.config 的 mdb 中
/// </summary>
public class mywork
{
    private string connstr = ConfigurationManager.ConnectionStrings["mdb"].ConnectionString;

    //读取数据，关闭读取器时同时关闭连接
    public OleDbDataReader readTable(string sql)
    {
        OleDbConnection conn = new OleDbConnection(connstr);
        conn.Open();
        OleDbCommand cmd = new OleDbCommand(sql, conn);
        try
        {
            // The connection stays open with the reader, and closing the reader closes it, so each
            // caller must close what it gets, as recordNum does.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        catch
        {
            // When the command fails there is no reader to close the connection, so it is closed
            // here before rethrowing.
            conn.Close();
            throw;
        }
    }

    //查询结果的记录数
    public int recordNum(string sql)
    {
        int num = 0;
        OleDbDataReader dr = readTable(sql);
        while (dr.Read())
        {
            num++;
        }
        dr.Close();
        return num;
    }

    //查询结果放入 DataSet
    public DataSet getDataSet(string sql)
    {
        DataSet ds = new DataSet();
        OleDbConnection conn = new OleDbConnection(connstr);
        OleDbDataAdapter da = new OleDbDataAdapter(sql, conn);
        da.Fill(ds);
        conn.Close();
        return ds;
    }

    //执行插入、修改、删除语句
    public int dosql(string sql)
    {
        OleDbConnection conn = new OleDbConnection(connstr);
        conn.Open();
        OleDbCommand cmd = new OleDbCommand(sql, conn);
        int num;
        try
        {
            num = cmd.ExecuteNonQuery();
        }
        finally
        {
            conn.Close();
        }
        return num;
    }

    //检查是否含有 SQL 攻击代码，有则返回 false
    public bool checkSQL(string str)
    {
        return !Regex.IsMatch(str, @"\b(exec|execute|insert|delete|update|drop|truncate|declare)\b|xp_|--|/\*", RegexOptions.IgnoreCase);
    }
}
