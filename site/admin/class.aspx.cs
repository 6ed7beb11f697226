/*
 * Lists the rows of table classt, sorted by 年级 and then 班级, ten to a page, and keeps the current
 * page as a one-based number string in Session["page"]. Page_Load sets the page to 1 on first
 * load, and the previous and next handlers move it by one. Every path ends in bindData, which
 * corrects the page when it is out of range and redraws the list. Repeater row commands flip a
 * row's 有效 value or delete the row, finding it by ip or by mac, and then rebind.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;


public partial class admin_class : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            Session["page"] = "1";
            bindData();
        }

    }

    protected string getSqlStr()
    {
        StringBuilder sql = new StringBuilder();

        sql.Append("SELECT * FROM classt ORDER BY 年级,班级");

        return sql.ToString();


    }

    protected void bindData()
    {

        mywork bo = new mywork();

        DataSet ds = bo.getDataSet(getSqlStr());
        PagedDataSource objPds = new PagedDataSource();
        objPds.DataSource = ds.Tables[0].DefaultView;
        objPds.AllowPaging = true;
        objPds.PageSize = 10;
        // Session["page"] must hold an integer string; Page_Load sets it on first load, so a
        // missing or non-numeric value makes this line throw.
        int iPage = int.Parse(Session["page"].ToString());
        //删除后页数变少时回到最后一页
        if (iPage > objPds.PageCount)
        {
            // Example: 11 rows make 2 pages, and deleting a row on page 2 leaves 10 rows and 1
            // page, so the page becomes 1; Math.Max keeps it at 1 if PageCount is 0.
            iPage = Math.Max(objPds.PageCount, 1);
            Session["page"] = iPage.ToString();
        }
        // CurrentPageIndex is zero-based while the session value is one-based.
        objPds.CurrentPageIndex = iPage - 1;
        Label1.Text = "有" + objPds.DataSourceCount.ToString() + "条记录  共有" + objPds.PageCount.ToString() + "页";
        Repeater1.DataSource = objPds;
        Repeater1.DataBind();

        // Button2 (previous) and Button3 (next) are disabled at the ends, so stepping cannot leave
        // the page range.
        if (objPds.IsFirstPage)
        {
            Button2.Enabled = false;
        }
        else
        {
            Button2.Enabled = true;
        }

        if (objPds.IsLastPage)
        {
            Button3.Enabled = false;
        }
        else
        {
            Button3.Enabled = true;
        }

    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        int n = int.Parse(Session["page"].ToString());
        n--;
        Session["page"] = n.ToString();
        bindData();

    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        int n = int.Parse(Session["page"].ToString());
        n++;
        Session["page"] = n.ToString();
        bindData();
    }

    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        mywork bo = new mywork();
        string sql = "";
        string info = e.CommandArgument.ToString();
        // The command argument is split into mac, ip and the current 有效 value, read as param[0],
        // param[1] and param[2].
        string[] param = info.Split('|');
        // When change.getstr of Application["classid"] equals "I", the row is matched by ip;
        // otherwise it is matched by mac.
        if (change.getstr(Application["classid"].ToString()).Equals("I"))
        {
            sql = " WHERE ip='" + param[1].Replace("'", "''") + "'";
        }
        else
        {
            sql = " WHERE mac='" + param[0].Replace("'", "''") + "'";
        }
        if (e.CommandName.Equals("man"))
        {
            // 是 becomes 否, and any other value becomes 是.
            string isNot = param[2].Equals("是") ? "否" : "是";
            sql = "UPDATE classt SET 有效='" + isNot + "'" + sql;
        }
        else if (e.CommandName.Equals("del"))
        {
            sql = "DELETE FROM classt" + sql;
        }
        bo.dosql(sql);
        // Rebinding after a delete lets the page check in bindData step back if the last page is
        // now empty.
        bindData();
        Label1.Text = "添加信息完成！";

    }

}
