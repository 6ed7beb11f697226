/*
 * Manages rows of the rep table on one page with two views: view 0 lists rows filtered by grade,
 * class and hardware text, ten per page, and view 1 is a form for adding or editing a row.
 * getSqlStr turns the filters into a SELECT, and bindData runs it and binds the page numbered by
 * Session["page"], which the search and paging handlers set before rebinding. The id of the row in
 * the form lives in ViewState["id"]: "0" makes Button6 insert, and any other integer makes it
 * update. Repeater commands load a row into the form or delete it.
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

public partial class admin_repair : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Session["page"] = "1";
            bindData();
            // Pre-fills 日期 with today's short date.
            TextBox4.Text = DateTime.Now.ToShortDateString();
            MultiView1.ActiveViewIndex = 0;
            // ViewState keeps the id across postbacks without showing it in the form; "0" means a
            // new row.
            ViewState["id"] = "0";
        }
       
        
    }

    private static string sqlText(string value)
    {
        // Doubles single quotes for quoted SQL literals, so a'b becomes a''b; null is returned
        // unchanged.
        return value == null ? value : value.Replace("'", "''");
    }

    private static bool isNumber(string value)
    {
        int number;
        // Only the success of the parse matters, and the number is discarded: "12" passes and "1a"
        // fails.
        return int.TryParse(value, out number);
    }

    protected string getSqlStr()
    {
        StringBuilder sqlStr = new StringBuilder();
        string value;
        // Set once WHERE is written, so later filters are joined with AND.
        bool main = false;

        mywork mr = new mywork();
        sqlStr.Append("SELECT * FROM rep");
        value = TextBox1.Text;
        // 年级 and 班级 go into the SQL unquoted, so they are added only when they parse as integers;
        // any other text just drops that filter.
        if(!string.IsNullOrEmpty(value)&&mr.checkSQL(value)&&isNumber(value))
        {
            sqlStr.Append(" WHERE 年级="+value);
            main = true;
        }
        value = TextBox2.Text;
        if (!string.IsNullOrEmpty(value) && mr.checkSQL(value) && isNumber(value))
        {
            if(main)
            {
                sqlStr.Append(" AND 班级=" + value);
            }
            else
            {
                sqlStr.Append(" WHERE 班级=" + value);
                main = true;
            }
        }
        value = TextBox3.Text;
        // Example: grade 3, an empty class and hardware text x give SELECT * FROM rep WHERE 年级=3
        // AND 硬件信息 LIKE '%x%' ORDER BY 日期 DESC.
        if (!string.IsNullOrEmpty(value) && mr.checkSQL(value))
        {
            if (main)
            {
                sqlStr.Append(" AND 硬件信息 LIKE '%" + sqlText(value) + "%'");
            }
            else
            {
                sqlStr.Append(" WHERE 硬件信息 LIKE '%" + sqlText(value) + "%'");
                main = true;
            }
        }

        sqlStr.Append(" ORDER BY 日期 DESC");

        return sqlStr.ToString();
    }

    protected void bindData()
    {
        mywork mr=new mywork();
        System.Data.DataSet dataSource = mr.getDataSet(getSqlStr());
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dataSource.Tables[0].DefaultView;
        //允许分页
        pds.AllowPaging = true;
        pds.PageSize = 10;//指定PageSize值

        // Session["page"] is 1-based and must hold an integer string, while CurrentPageIndex below
        // is 0-based.
        int curpage = int.Parse(Session["page"].ToString());
        //设置当前页
        pds.CurrentPageIndex = curpage - 1;
        Label1.Text = "有" + pds.DataSourceCount + "条记录  共有" + pds.PageCount + "页";

        Repeater1.DataSource = pds;
        Repeater1.DataBind();

        //当是第一页的时候,前一页不可用
        if (pds.IsFirstPage)
        {
            Button2.Enabled = false;
        }
        else
        { Button2.Enabled = true; }

        // Disabling next on the last page, like previous on the first, keeps the paging handlers
        // inside 1..PageCount.
        if (pds.IsLastPage)
        { Button3.Enabled = false; }
        else
        { Button3.Enabled = true; }

    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // A new search returns to page 1, because the old page may exceed the new page count.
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
        // Rebinding shows rows saved in the form.
        MultiView1.ActiveViewIndex = 0;
        bindData();
    }

    protected void Button5_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 1;
        // Only the id is reset, so the next save inserts; the text boxes keep their earlier
        // values.
        ViewState["id"] = "0";
        Button6.Text = "添加信息";
    }

    protected void Button6_Click(object sender, EventArgs e)
    {
        string[] parms = new string[7];
        // A missing ViewState entry counts as "0", which means an insert.
        parms[0] = ViewState["id"] == null ? "0" : ViewState["id"].ToString();//ID
        parms[1] = TextBox4.Text;//日期
        parms[2] = TextBox5.Text;//年级
        parms[3] = TextBox6.Text;//班级
        parms[4] = TextBox8.Text;//硬件
        parms[5] = TextBox7.Text;//责任对象
        parms[6] = TextBox9.Text;//解决方案
        mywork mr = new mywork();
        bool main = false;
        for (int i = 0; i < parms.Count(); i++)
        {
            // Every field, id included, must be non-empty and pass mr.checkSQL; the first failure
            // shows the message and stops before any SQL runs.
            if (string.IsNullOrEmpty(parms[i])||(!mr.checkSQL(parms[i])))
            {
                Label1.Text = "你填写的内容有空信息或存在恶意代码，请修改后再提交！";
                main = true;
                break;
            }
        }
        if (main)
        { return; }
        string sqlStr = "";

        // Id "0" inserts; any other value must parse as an integer and updates that row.
        if (parms[0].Equals("0"))
        {
            sqlStr = "INSERT INTO rep(日期,年级,班级,硬件信息,责任对象,解决方案) VALUES('" + sqlText(parms[1]) + "','" + sqlText(parms[2]) + "','" + sqlText(parms[3]) + "','" + sqlText(parms[4]) + "','" + sqlText(parms[5]) + "','" + sqlText(parms[6]) + "')";

        }
        else
        {
            int id;
            if (!int.TryParse(parms[0], out id))
            {
                Label1.Text = "你填写的内容有空信息或存在恶意代码，请修改后再提交！";
                return;
            }
            sqlStr = "UPDATE rep SET 日期='" + sqlText(parms[1]) + "',年级='" + sqlText(parms[2]) + "',班级='" + sqlText(parms[3]) + "',硬件信息='" + sqlText(parms[4]) + "',责任对象='" + sqlText(parms[5]) + "',解决方案='" + sqlText(parms[6]) + "' WHERE id=" + id;
        }
        mr.dosql(sqlStr);
        Label1.Text = "添加信息完成！";


    }

    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        mywork mr = new mywork();
        string sqlStr = "";
        int id;
        // A non-integer CommandArgument ignores the command, so only a number is concatenated into
        // the SQL.
        if (!int.TryParse(e.CommandArgument.ToString(), out id))
        { return; }


        // "edit" loads the row into the form; any other CommandName deletes the row.
        if (e.CommandName.Equals("edit"))
        {
            sqlStr = "SELECT * FROM rep WHERE id=" + id;
            OleDbDataReader oddr = mr.readTable(sqlStr);

            if (oddr.Read())
            {
                // Storing the id here makes the next Button6 click update this row rather than
                // insert one.
                ViewState["id"] = oddr["id"].ToString();
                TextBox4.Text = oddr["日期"].ToString();
                TextBox5.Text = oddr["年级"].ToString();
                TextBox6.Text = oddr["班级"].ToString();
                TextBox8.Text = oddr["硬件信息"].ToString();
                TextBox7.Text = oddr["责任对象"].ToString();
                TextBox9.Text = oddr["解决方案"].ToString();
                MultiView1.ActiveViewIndex = 1;
                Button6.Text = "修改信息";

            }
            oddr.Close();
            oddr.Dispose();
        }
        else
        {
            sqlStr = "DELETE FROM rep WHERE id=" + id;
            mr.dosql(sqlStr);
            Label1.Text = "删除信息完成！";
            // Rebinding refreshes the count and the list after the delete.
            bindData();
        }

    }
}
