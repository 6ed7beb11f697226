/*
 * Lists rows of the usedt table on an admin page, filtered by grade, class and solved status, and
 * shows them ten per page in a repeater. getSqlStr builds the query from the filter controls.
 * bindData runs that query through mywork, pages the result, and sets the summary label and the
 * previous/next buttons. The current 1-based page number lives in Session["page"]: first load and
 * search reset it to 1, the paging buttons step it, and each of these paths then calls bindData to
 * rebind. Row commands either mark a record solved and rebind, or redirect to the repair page.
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

public class admin_used : System.Web.UI.Page
{
    protected Label Label1;
    protected TextBox TextBox1;
    protected TextBox TextBox2;
    protected DropDownList DropDownList1;
    protected Button Button1;
    protected Repeater Repeater1;
    protected Button Button2;
    protected Button Button3;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Session["page"] = "1";
            bindData();
        }
    }

    // 转义sql字符串中的单引号
    protected string sqlText(string s)
    {
        // Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Neil
        // becomes O''Neil; null yields an empty string.
        return s == null ? "" : s.Replace("'", "''");
    }

    // 拼sql语句
    protected string getSqlStr()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("SELECT * FROM usedt");
        String tempstr;
        // tempflag records whether WHERE has been written yet, so each later filter joins with AND
        // instead; for example, empty grade, class 3 and status 否 give SELECT * FROM usedt WHERE
        // 班级='3' AND 是否解决='否' ORDER BY 日期 DESC.
        Boolean tempflag = false;
        mywork wk = new mywork();
        // 用filter参数变成条件语句添加
        // 年级
        tempstr = TextBox1.Text;
        // A filter is applied only when its box is non-empty and mywork.checkSQL accepts it;
        // otherwise that condition is left out without any message.
        if (!String.IsNullOrEmpty(tempstr) && wk.checkSQL(tempstr))
        {
            sb.Append(" WHERE 年级='" + sqlText(tempstr) + "'");
            tempflag = true;
        }
        // 班级
        tempstr = TextBox2.Text;
        if (!String.IsNullOrEmpty(tempstr) && wk.checkSQL(tempstr))
        {
            if (tempflag)
            {
                sb.Append(" AND 班级='" + sqlText(tempstr) + "'");
            }
            else
            {
                sb.Append(" WHERE 班级='" + sqlText(tempstr) + "'");
                tempflag = true;
            }
        }
        // 是否解决
        tempstr = DropDownList1.Text;
        // Choosing 所有 adds no condition, so rows of every status are listed.
        if (!String.IsNullOrEmpty(tempstr) && wk.checkSQL(tempstr) && !tempstr.Equals("所有"))
        {
            if (tempflag)
            {
                sb.Append(" AND 是否解决='" + sqlText(tempstr) + "'");
            }
            else
            {
                sb.Append(" WHERE 是否解决='" + sqlText(tempstr) + "'");
                tempflag = true;
            }
        }

        // 添加排序
        sb.Append(" ORDER BY 日期 DESC");
        return sb.ToString();
    }

    // 绑定数据源
    // 绑定时选择page索引
    protected void bindData()
    {
        // 查询
        mywork wk = new mywork();
        DataSet ds = wk.getDataSet(getSqlStr());
        // 分页
        PagedDataSource ps = new PagedDataSource();         // 创建分页类
        ps.DataSource = ds.Tables[0].DefaultView;           // 设置数据源
        ps.AllowPaging = true;                              // 允许分页
        ps.PageSize = 10;                                   // 页面大小
        // The session holds a 1-based page number while CurrentPageIndex is 0-based, so page 3
        // gives index 2, which is rows 21 to 30. Session["page"] must already be set, which
        // Page_Load and the handlers do before calling here.
        int page = int.Parse(Session["page"].ToString());   // 获得session的page值，向前减一
        ps.CurrentPageIndex = page - 1;
        // With 25 rows and a page size of 10, this reports 25 records in 3 pages.
        Label1.Text = "有" + ps.DataSourceCount.ToString() + "条记录  共有" + ps.PageCount.ToString() + "页";
        // 绑定
        Repeater1.DataSource = ps;                // 设置数据源：分页类
        Repeater1.DataBind();


        // 设置上一页和下一页
        if (ps.IsFirstPage)                 // 是第一页
        {
            Button2.Enabled = false;    // 禁用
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

    // 解决故障、登记维修记录
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // 数据包括
        // 年级，班级，节次，是否解决，打卡区域，日期，是否维修
        // CommandArgument=年级|班级|节次|是否解决|打卡区域|日期|是否维修
        // 初始化
        string s = e.CommandArgument.ToString();
        // Fields are positional, so ss[3] is the solved flag, ss[4] the card area and ss[5] the
        // date, following the order listed above.
        string[] ss = s.Split('|');
        // Records already marked 是 stop here with a message, and neither command runs.
        if (ss[3].Equals("是"))
        {
            Label1.Text = "此条记录不用任何操作！";
            return;
        }
        mywork wk = new mywork();
        String sqlstr = "";
        if (e.CommandName.Equals("cflag"))      // 处理按钮被点击，修改是否解决使用Flag
        {
            // 点击解决故障按钮，故障被解决
            sqlstr = "UPDATE usedt SET 是否解决='是' WHERE 年级='" + sqlText(ss[0]) + "' AND 班级='" + sqlText(ss[1]) + "' AND 节次='" + sqlText(ss[2]) + "' AND 日期='" + sqlText(ss[5]) + "'";
            wk.dosql(sqlstr);
            bindData();
        }
        else if (e.CommandName.Equals("arecord"))  // 登记维修，跳转到维修登记页面
        {
            // Only grade, class and card area are passed, joined by | and URL-encoded; this
            // overload of Response.Redirect ends the current request.
            sqlstr = "repair.aspx?s=" + Server.UrlEncode(ss[0] + "|" + ss[1] + "|" + ss[4]);
            Response.Redirect(sqlstr);
        }
    }

    // 搜索
    protected void Button1_Click(object sender, EventArgs e)
    {
        // A new search starts again from page 1, because the old page number may exceed the page
        // count of the filtered result.
        Session["page"] = "1";
        bindData();
        Label1.Text = "添加信息完成！";
    }
}
