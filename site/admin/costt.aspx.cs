/*
 * Lists rows of the costt table newest first in a repeater, five per page, optionally filtered by
 * an item-name keyword, and adds new rows from a form. The current 1-based page number is kept as
 * a string in Session["page"]. Each button handler sets that value and then calls bindData, which
 * rebuilds the query through getSqlStr and binds the results again. On first load, the date box is
 * filled with today's date and page 1 is shown.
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

public partial class admin_costt : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            TextBox2.Text = System.DateTime.Now.ToShortDateString();



            Session["page"] = "1";

            bindData();
        }


    }



    protected string getSqlStr()
    {
        StringBuilder strb = new StringBuilder();
        String sqlSearch;
        mywork mw = new mywork();

        // 构造SQL语句
        strb.Append("SELECT * FROM costt");

        sqlSearch = TextBox1.Text;  // 搜索关键字
        // The keyword filter is used only when the box is non-empty and checkSQL accepts it;
        // otherwise every row is listed.
        if (!String.IsNullOrEmpty(sqlSearch) && mw.checkSQL(sqlSearch))
        {
            strb.Append(" WHERE 物品名称 LIKE '%" + sqlSearch.Replace("'", "''") + "%'");
        }

        strb.Append(" ORDER BY 日期 DESC");

        return strb.ToString();
    }


    // 绑定数据
    protected void bindData()
    {
        mywork m = new mywork();

        DataSet ds = m.getDataSet(getSqlStr());

        PagedDataSource page = new PagedDataSource();

        page.DataSource = ds.Tables[0].DefaultView;  //设置数据源

        page.AllowPaging = true;  //是否允许分页         

        page.PageSize = 5;        //每页显示的记录数            

        int CurPage = int.Parse(Session["page"].ToString());

        // Session holds a 1-based page, but PagedDataSource counts from 0, so page "3" becomes
        // index 2, which is rows 11 to 15.
        page.CurrentPageIndex = CurPage - 1; //当前页在分页中的索引

        Label1.Text = "有" + page.DataSourceCount + "条记录  共有" + page.PageCount + "页";  // 统计分页

        Repeater1.DataSource = page;  //绑定数据到控件

        Repeater1.DataBind();

        // Turning off Previous on the first page and Next on the last stops these buttons from
        // stepping past either end.
        if (page.IsFirstPage) //是否是第一页
        {
            Button2.Enabled = false;
        }
        else
        {
            Button2.Enabled = true;
        }

        if (page.IsLastPage)//是否是最后一页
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
        int p = int.Parse(Session["page"].ToString()) - 1;

        Session["page"] = p.ToString();

        bindData();
    }


    protected void Button3_Click(object sender, EventArgs e)
    {
        int p = int.Parse(Session["page"].ToString()) + 1;

        Session["page"] = p.ToString();

        bindData();
    }


    protected void Button1_Click(object sender, EventArgs e)
    {
        // A new search goes back to page 1, since the old page number may be beyond the end of the
        // filtered result.
        Session["page"] = "1";
        bindData();
    }

    protected void Button4_Click(object sender, EventArgs e)
    {
        string[] ca = new string[6];
        mywork mw = new mywork();

        string sql;
        Boolean iserror = false;

        ca[0] = TextBox2.Text; ca[1] = TextBox3.Text; ca[2] = TextBox4.Text;
        ca[3] = TextBox5.Text; ca[4] = TextBox6.Text; ca[5] = DropDownList1.Text;

        for (int i = 0; i < ca.Count(); i++)
        {
            // The first empty or rejected field stops the check, and nothing is inserted.
            if (String.IsNullOrEmpty(ca[i]) || !mw.checkSQL(ca[i]))
            {
                Label2.Text = "你输入的信息有空值或存在恶意代码，请修改信息再提交！";
                iserror = true;
                break;
            }
        }

        if (iserror) return;

        for (int i = 0; i < ca.Length; i++)
        {
            ca[i] = ca[i].Replace("'", "''");
        }

        // Values are given by position, so the six fields must match the column order of costt:
        // the date, the four text boxes, then the dropdown choice.
        sql = "INSERT INTO costt VALUES('" + ca[0] + "','" + ca[1] + "','" + ca[2] + "','" + ca[3] + "','" + ca[4] + "','" + ca[5] + "')";

        mw.dosql(sql);

        Label2.Text = "成功添加记录！";

    }
}
