/*
 * Manages rows of the noticet table on one page with two views: view 0 lists rows filtered by
 * TextBox1 and DropDownList1, ten per page, and view 1 is a form for adding or editing a row.
 * getSqlStr builds the SELECT from the filters, and bindData runs it and binds the page whose
 * 1-based number is kept as a string in Session["page"]. The search and paging buttons change that
 * number and then rebind. TextBox4 holds the id of the row in the form: "0" makes Button6 insert,
 * and any other integer makes it update that row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Web.UI.WebControls;

public class admin_notice : System.Web.UI.Page
{
    protected Label Label1;
    protected Button Button4;
    protected Button Button5;
    protected TextBox TextBox1;
    protected DropDownList DropDownList1;
    protected Button Button1;
    protected Repeater Repeater1;
    protected Button Button2;
    protected Button Button3;
    protected View list;
    protected TextBox TextBox4;
    protected TextBox TextBox5;
    protected TextBox TextBox6;
    protected TextBox TextBox9;
    protected TextBox TextBox7;
    protected Onfly.Editor.Editor TextBox8;
    protected Button Button6;
    protected View edit;
    protected MultiView MultiView1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Session["page"] = "1";
            bindData();
            // Pre-fills 有效日期 with today's short date; it stays until a row is loaded or the user
            // edits it.
            TextBox6.Text = DateTime.Now.ToShortDateString();
            
            MultiView1.ActiveViewIndex = 0;
            // "0" marks the form as a new row for Button6_Click.
            TextBox4.Text = "0";

        }
        
    }

    private static string sqlText(string value)
    {
        // Doubles single quotes so the value can sit inside a quoted SQL literal, so O'Brien
        // becomes O''Brien; null passes through unchanged.
        return value == null ? value : value.Replace("'", "''");
    }

    protected string getSqlStr()
    {
        StringBuilder sqlStr = new StringBuilder();
        string value;
        // Records whether WHERE has been written, so the second filter is joined with AND instead.
        bool flagwhere = false;

        mywork mr = new mywork();
        sqlStr.Append("SELECT * FROM noticet");
        value = TextBox1.Text;
        // Empty text, or text that mr.checkSQL rejects, adds no filter.
        if(!string.IsNullOrEmpty(value)&&mr.checkSQL(value))
        {
            sqlStr.Append(" WHERE 显示内容 LIKE '%" + sqlText(value) + "%'");
            flagwhere = true;
        }
        value = DropDownList1.Text;
        // 全部 means no type filter. Example: TextBox1 abc and type X give SELECT * FROM noticet
        // WHERE 显示内容 LIKE '%abc%' AND 公告类型='X' ORDER BY 有效日期 DESC.
        if (!string.IsNullOrEmpty(value) && mr.checkSQL(value)&&!value.Equals("全部"))
        {
            if (flagwhere)
            {
                sqlStr.Append(" AND 公告类型='" + sqlText(value) + "'");
            }
            else
            {
                sqlStr.Append(" WHERE 公告类型='" + sqlText(value) + "'");
                flagwhere = true;
            }
        }

        sqlStr.Append(" ORDER BY 有效日期 DESC");

        return sqlStr.ToString();
    }

    protected void bindData()
    {

        mywork mr = new mywork();
        // The query runs again on every call, so counts reflect any insert or delete made earlier
        // in the request.
        System.Data.DataSet dataSource = mr.getDataSet(getSqlStr());
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dataSource.Tables[0].DefaultView;
        //允许分页
        pds.AllowPaging = true;
        pds.PageSize = 10;//指定PageSize值

        int curpage = int.Parse(Session["page"].ToString());
        //删除后页数变少时回到最后一页
        if (curpage > pds.PageCount)
        {
            // Example: 21 rows make 3 pages; deleting the only row on page 3 leaves 2 pages, so
            // page 3 becomes 2. Math.Max keeps the page at 1 or above if PageCount reports 0.
            curpage = Math.Max(pds.PageCount, 1);
            Session["page"] = curpage.ToString();
        }
        //设置当前页
        pds.CurrentPageIndex = curpage - 1;
        Label1.Text = "有" + pds.DataSourceCount.ToString() + "条记录  共有" + pds.PageCount.ToString() + "页";

        Repeater1.DataSource = pds;
        Repeater1.DataBind();

        //当是第一页的时候,前一页不可用
        if (pds.IsFirstPage)
        {
            Button2.Enabled = false;
        }
        else
        { Button2.Enabled = true; }

        // Next is disabled on the last page, so Button3_Click cannot step past PageCount; with one
        // page both buttons are disabled.
        if (pds.IsLastPage)
        { Button3.Enabled = false; }
        else
        { Button3.Enabled = true; }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // A new search starts at page 1, because the old page number may exceed the filtered page
        // count.
        Session["page"] = "1";
        bindData();
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        int curpage = int.Parse(Session["page"].ToString()) - 1;
        Session["page"] = curpage.ToString();
        bindData();
    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        int curpage = int.Parse(Session["page"].ToString()) + 1;
        Session["page"] = curpage.ToString();
        bindData();
    }

    protected void Button4_Click(object sender, EventArgs e)
    {
        // Rebinding here makes rows saved in the form show up in the list.
        MultiView1.ActiveViewIndex = 0;
        bindData();
    }

    protected void Button5_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 1;
        TextBox4.Text = "0";
        Button6.Text = "添加信息";
    }

    protected void Button6_Click(object sender, EventArgs e)
    {
        // The array order matches the column order of the INSERT and UPDATE below.
        string[] parms = new string[6];
        parms[0] = TextBox4.Text;//ID
        parms[1] = TextBox5.Text;//公告类型
        parms[2] = TextBox6.Text;//有效日期
        parms[3] = TextBox9.Text;//显示标题
        parms[4] = TextBox7.Text;//显示对象
        parms[5] = TextBox8.Text;//显示内容
        mywork mr = new mywork();
        bool iserror = false;
        for (int i = 0; i < parms.Count(); i++)
        {
            // Every field, id included, must be non-empty and pass mr.checkSQL; the first failure
            // shows the message and returns before any SQL runs.
            if (string.IsNullOrEmpty(parms[i]) || (!mr.checkSQL(parms[i])))
            {
                Label1.Text = "你填写的内容有空信息或存在恶意代码，请修改后再提交！";
                iserror = true;
                break;
            }
        }
        if (iserror)
        { return; }
        string sqlStr = "";

        // Id "0" inserts and leaves id out of the column list; any other value must parse as an
        // integer and updates that row.
        if (parms[0].Equals("0"))
        {
            sqlStr = "INSERT INTO noticet(公告类型,有效日期,显示标题,显示对象,显示内容) VALUES('" + sqlText(parms[1]) + "','" + sqlText(parms[2]) + "','" + sqlText(parms[3]) + "','" + sqlText(parms[4]) + "','" + sqlText(parms[5]) + "')";

        }
        else
        {
            int id;
            if (!int.TryParse(parms[0], out id))
            {
                Label1.Text = "你填写的内容有空信息或存在恶意代码，请修改后再提交！";
                return;
            }
            sqlStr = "UPDATE noticet SET 公告类型='" + sqlText(parms[1]) + "',有效日期='" + sqlText(parms[2]) + "',显示标题='" + sqlText(parms[3]) + "',显示对象='" + sqlText(parms[4]) + "',显示内容='" + sqlText(parms[5]) + "' WHERE id=" + id;
        }
        mr.dosql(sqlStr);
        Label1.Text = "添加信息完成！";


    }

    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        mywork mr = new mywork();
        string sqlStr = "";
        int id;
        // A non-integer CommandArgument ignores the command, so only a number is ever concatenated
        // into the SQL.
        if (!int.TryParse(e.CommandArgument.ToString(), out id))
        { return; }


        // "edit" loads the row into the form; every other CommandName deletes the row.
        if (e.CommandName.Equals("edit"))
        {
            sqlStr = "SELECT * FROM noticet WHERE id=" + id;
            OleDbDataReader oddr = mr.readTable(sqlStr);

            // If no row has this id, the form and the view stay unchanged.
            if (oddr.Read())
            {
                TextBox4.Text = oddr["id"].ToString();
                TextBox5.Text = oddr["公告类型"].ToString();
                TextBox6.Text = oddr["有效日期"].ToString();
                TextBox7.Text = oddr["显示对象"].ToString();
                TextBox8.Text = oddr["显示内容"].ToString();
                TextBox9.Text = oddr["显示标题"].ToString();
                MultiView1.ActiveViewIndex = 1;
                Button6.Text = "修改信息";

            }
            oddr.Close();
            oddr.Dispose();
        }
        else
        {
            sqlStr = "DELETE FROM noticet WHERE id=" + id;
            mr.dosql(sqlStr);
            Label1.Text = "删除信息完成！";
            // Rebinding after the delete lets bindData pull the page back when the last page
            // becomes empty.
            bindData();
        }
        
    }
}
