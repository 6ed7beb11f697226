/*
 * Admin page for the noticedt table, with a MultiView holding a paged list of all notices and a
 * form for adding one. The list comes from an unfiltered query and is paged ten rows at a time,
 * with the 1-based page number kept in Session["page"]. Button4 and Button5 switch views and set
 * Session["edit"] to yes or no, deciding by their current captions. Button6 inserts the form
 * contents only while Session["edit"] is yes.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Text;

public partial class admin_notice : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Session["page"] = "1";
            bindData();
        }
    }

    // 拼sql语句
    protected string getSqlStr()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("SELECT * FROM noticedt");
        // No filter controls are read, so the query returns the whole table with no ORDER BY.
        return sb.ToString();
    }

    // 转义sql字符串中的单引号
    protected string sqlText(string s)
    {
        return s == null ? "" : s.Replace("'", "''");
    }

    // 绑定数据源
    // 绑定时选择page索引
    protected void bindData()
    {
        
        mywork wk = new mywork();
        DataSet ds = wk.getDataSet(getSqlStr());
    
        PagedDataSource ps = new PagedDataSource();         // 创建分页类
        ps.DataSource = ds.Tables[0].DefaultView;           // 设置数据源
        ps.AllowPaging = true;                              // 允许分页
        ps.PageSize = 10;                                   // 页面大小
        // Converts the 1-based session page to the 0-based index PagedDataSource expects, so
        // session page 2 shows rows 11 to 20.
        int page = int.Parse(Session["page"].ToString());   // 获得session的page值，向前减一
        ps.CurrentPageIndex = page - 1;
        // For example, 12 notices are reported as 12 records in 2 pages.
        Label1.Text = "有" + ps.DataSourceCount.ToString() + "条记录  共有" + ps.PageCount.ToString() + "页";
       
        Repeater1.DataSource = ps;                // 设置数据源：分页类
        Repeater1.DataBind();
        if (ps.IsFirstPage)                 // 是第一页
        {
            Button2.Enabled = false;    // 禁用上一页按钮
        }
        else
        {
            Button2.Enabled = true;
        }
        if (ps.IsLastPage)                 // 是最后一页
        {
            Button3.Enabled = false;
        }
        else
        {
            Button3.Enabled = true;
        }
    }


    // 上一页
    protected void Button2_Click(object sender, EventArgs e)
    {
        int page = int.Parse(Session["page"].ToString()) - 1;
        Session["page"] = page.ToString();
        bindData();
    }

    // 下一页
    protected void Button3_Click(object sender, EventArgs e)
    {
        int page = int.Parse(Session["page"].ToString()) + 1;
        Session["page"] = page.ToString();
        bindData();
    }

    // 修改、删除
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        
    }

    // 搜索
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Resets to page 1 before rebinding; since the list query has no filters, this only
        // reloads the list.
        Session["page"] = "1";
        bindData();
        Label1.Text = "添加信息完成！";
    }

    // 公告信息记录
    protected void Button4_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 0;
        // The caption currently on Button4 picks the branch. The list caption sets edit to no and
        // rebinds. The add caption sets edit to yes, clears the form and prefills the date with
        // the current time as yyyy-MM-dd HH:mm. Both branches give the two buttons opposite
        // captions, while the view shown is index 0 whichever branch runs.
        switch (Button4.Text)
        {
            case "公告信息记录":
                Button4.Text = "添加修改信息";
                Button5.Text = "公告信息记录";
                Session["edit"] = "no";
                bindData();
                break;
            case "添加修改信息":
                Button4.Text = "公告信息记录";
                Button5.Text = "添加修改信息";
                Session["edit"] = "yes";
                TextBox4.Text = "新信息标识：0";
                TextBox5.Text = "必显";
                TextBox6.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                TextBox9.Text = "";
                TextBox7.Text = "form-resources Developer DepartmentF";
                TextBox8.Content = "";
                Label1.Text = "你可以添加新内容！";
                break;
        }
    }

    // 添加修改
    protected void Button5_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 1;
        // Same caption-driven branches as Button4_Click, but this shows view 1 and reads Button5's
        // own caption, so which branch runs depends on which button currently holds which caption.
        switch (Button5.Text)
        {
            case "公告信息记录":
                Button4.Text = "添加修改信息";
                Button5.Text = "公告信息记录";
                Session["edit"] = "no";
                bindData();
                break;
            case "添加修改信息":
                Button4.Text = "公告信息记录";
                Button5.Text = "添加修改信息";
                Session["edit"] = "yes";
                TextBox4.Text = "新信息标识：0";
                TextBox5.Text = "必显";
                TextBox6.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                TextBox9.Text = "";
                TextBox7.Text = "form-resources Developer DepartmentF";
                TextBox8.Content="";
                Label1.Text = "你可以添加新内容！";
                break;
        }
    }

    // 添加信息
    protected void Button6_Click(object sender, EventArgs e)
    {
        // The insert runs only after an add branch has set Session["edit"] to yes; a missing
        // session value is not equal to "yes", so it falls through to the message.
        if ("yes".Equals(Session["edit"]))
        {
            mywork wk = new mywork();
            // Every value goes through sqlText so quotes in titles or content do not break the
            // literal; TextBox4 is not stored and only shows the placeholder identifier.
            string sqlStr = "INSERT INTO noticedt(公告类型,有效日期,显示对象,显示标题,内容) VALUES('"
                + sqlText(TextBox5.Text) + "','" + sqlText(TextBox6.Text) + "','" + sqlText(TextBox7.Text) + "','" + sqlText(TextBox9.Text) + "','"
                + sqlText(TextBox8.Content) + "')";
            wk.dosql(sqlStr);
            // After dosql returns, the form is cleared, but Session["edit"] stays yes, so another
            // click inserts whatever is entered next.
            TextBox4.Text = "新信息标识：0";
            TextBox5.Text = "";
            TextBox6.Text = "";
            TextBox7.Text = "";
            TextBox8.Content = "";
            Label1.Text = "信息已添加！";
        }
        else
            Label1.Text = "你需要点击添加信息按钮才可以增加信息！";
    }
}
