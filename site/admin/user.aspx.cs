/*
 * Lets an administrator browse, filter, page through, add, edit, delete and retype rows of the
 * usert table. The list view (MultiView index 0) is filled by bindData, which runs the query built
 * by getSqlStr from the three filter controls and shows ten rows per page. The current page number
 * lives in Session["page"] as a string, so every paging or search handler writes it before
 * rebinding. Row buttons arrive at Repeater1_ItemCommand, and the edit view (index 1) is saved by
 * Button6_Click, whose caption serves as the add-or-update mode flag set by Button5_Click or the
 * edit command.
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

public class admin_user : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label Label1;
    protected Button Button4;
    protected Button Button5;
    protected TextBox TextBox1;
    protected TextBox TextBox2;
    protected DropDownList DropDownList1;
    protected Button Button1;
    protected Repeater Repeater1;
    protected Button Button2;
    protected Button Button3;
    protected View list;
    protected TextBox TextBox3;
    protected TextBox TextBox4;
    protected TextBox TextBox5;
    protected TextBox TextBox6;
    protected TextBox TextBox7;
    protected TextBox TextBox8;
    protected Button Button6;
    protected View edit;
    protected MultiView MultiView1;

    /// <summary>
    /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
    /// becomes O''Neil; null passes through as null.
    /// </summary>
    protected static string quoteSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// On the first request only, resets to page 1 and shows the list view; postbacks keep the
    /// session page and leave rebinding to the event handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.Session["page"] = "1";
            bindData();
            MultiView1.ActiveViewIndex = 0;
        }
    }

    /// <summary>
    /// Appends one condition per non-empty filter that passes work.checkSQL, and flagwhere records
    /// whether WHERE has been written so later conditions join with AND. Example: account empty,
    /// name "Li", type "教师" gives SELECT * FROM usert WHERE 姓名 LIKE '%Li%' AND 类型='教师'. A filter
    /// failing checkSQL is dropped and the search still runs.
    /// </summary>
    protected string getSqlStr()
    {
        System.Text.StringBuilder strsql = new System.Text.StringBuilder();
        string tempstr;
        bool flagwhere = false;
        mywork work = new mywork();
        strsql.Append("SELECT * FROM usert");
        tempstr = TextBox1.Text;
        // The account filter is an exact match, while the name filter below is a substring match.
        if (!string.IsNullOrEmpty(tempstr) && work.checkSQL(tempstr))
        {
            strsql.Append(" WHERE 帐号='" + quoteSql(tempstr) + "'");
            flagwhere = true;
        }
        tempstr = TextBox2.Text;
        if (!string.IsNullOrEmpty(tempstr) && work.checkSQL(tempstr))
        {
            if (flagwhere)
            {
                strsql.Append(" AND 姓名 LIKE '%" + quoteSql(tempstr) + "%'");
            }
            else
            {
                strsql.Append(" WHERE 姓名 LIKE '%" + quoteSql(tempstr) + "%'");
                flagwhere = true;
            }
        }
        tempstr = DropDownList1.Text;
        // The "所有" (all) choice adds no type condition.
        if (!string.IsNullOrEmpty(tempstr) && work.checkSQL(tempstr) && !tempstr.Equals("所有"))
        {
            if (flagwhere)
            {
                strsql.Append(" AND 类型='" + quoteSql(tempstr) + "'");
            }
            else
            {
                strsql.Append(" WHERE 类型='" + quoteSql(tempstr) + "'");
                flagwhere = true;
            }
        }
        return strsql.ToString();
    }

    protected void bindData()
    {
        mywork work = new mywork();
        DataSet ds = work.getDataSet(getSqlStr());
        PagedDataSource pdList = new PagedDataSource();
        pdList.DataSource = ds.Tables[0].DefaultView;
        pdList.AllowPaging = true;
        pdList.PageSize = 10;

        // Session["page"] must already hold an integer string, which Page_Load and the click
        // handlers set before calling here.
        int curpage = int.Parse(this.Session["page"].ToString());
        //删除后页数变少时回到最后一页
        if (curpage > pdList.PageCount)
        {
            // If the query yields no pages, Math.Max still leaves page 1, so CurrentPageIndex
            // never goes below 0.
            curpage = Math.Max(pdList.PageCount, 1);
            this.Session["page"] = curpage.ToString();
        }
        pdList.CurrentPageIndex = curpage - 1;
        this.Label1.Text = "有" + pdList.DataSourceCount.ToString() + "条记录  共有" + pdList.PageCount.ToString() + "页";

        Repeater1.DataSource = pdList;
        Repeater1.DataBind();
        // Previous (Button2) and Next (Button3) are disabled at the ends, which keeps the paging
        // handlers from stepping past the first or last page.
        if (pdList.IsFirstPage)
        {
            Button2.Enabled = false;
        }
        else
        {
            Button2.Enabled = true;
        }
        if (pdList.IsLastPage)
        {
            Button3.Enabled = false;
        }
        else
        {
            Button3.Enabled = true;
        }
    }

    /// <summary>
    /// Steps back one page, storing the new value before bindData reads it.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        int page = int.Parse(this.Session["page"].ToString()) - 1;
        this.Session["page"] = page.ToString();
        bindData();
    }

    /// <summary>
    /// Steps forward one page; bindData clamps the value if it passes the last page.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {
        int page = int.Parse(this.Session["page"].ToString()) + 1;
        this.Session["page"] = page.ToString();
        bindData();
    }

    /// <summary>
    /// CommandArgument packs row fields separated by '|': index 0 is the account, 1 the type, 2 the
    /// name and 3 the title, matching how the edit branch and Button6_Click use them.
    /// </summary>
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        string tempstr;
        tempstr = e.CommandArgument.ToString();
        string[] strarray = tempstr.Split('|');
        // Account "0" may still be opened for editing but cannot be retyped or deleted.
        if (strarray[0].Equals("0") && !e.CommandName.Equals("edit"))
        {
            Label1.Text = "超级管理帐号，不允许操作！";
            return;
        }
        mywork work = new mywork();
        String strsql = "";
        if (e.CommandName.Equals("man"))
        {
            // Toggles the type: a 教师 (teacher) row becomes 未授权 (unauthorized), and any other type
            // becomes 教师.
            string type = strarray[1].Equals("教师") ? "未授权" : "教师";
            strsql = "UPDATE usert SET 类型='" + type + "' WHERE 帐号='" + quoteSql(strarray[0]) + "'";
            work.dosql(strsql);
            bindData();
            Label1.Text = "数据操作完成!";
            return;
        }
        if (e.CommandName.Equals("del"))
        {
            strsql = "DELETE FROM usert WHERE 帐号='" + quoteSql(strarray[0]) + "'";
            work.dosql(strsql);
            bindData();
            Label1.Text = "数据操作完成!";
            return;
        }
        if (e.CommandName.Equals("edit"))
        {
            // Loads the row into the edit form and locks the account, since updates are keyed by
            // it. The "修改记录" caption switches Button6_Click into update mode, and blank password
            // boxes there mean keep the current password.
            TextBox3.Text = strarray[0];
            TextBox6.Text = strarray[2];
            TextBox7.Text = strarray[3];
            TextBox8.Text = strarray[1];
            Button6.Text = "修改记录";
            TextBox3.ReadOnly = true;
            MultiView1.ActiveViewIndex = 1;
            // For account "0" the type is locked as well.
            if (strarray[0].Equals("0"))
            {
                TextBox8.ReadOnly = true;
            }
            else
            {
                TextBox8.ReadOnly = false;
            }
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // A new search restarts at page 1.
        this.Session["page"] = "1";
        bindData();
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
        // Rebinding on return makes saved changes show in the list.
        MultiView1.ActiveViewIndex = 0;
        bindData();
    }
    protected void Button5_Click(object sender, EventArgs e)
    {
        // The "添加信息" caption puts Button6_Click into insert mode and unlocks the account and type
        // boxes.
        MultiView1.ActiveViewIndex = 1;
        TextBox3.ReadOnly = false;
        Button6.Text = "添加信息";
        TextBox8.ReadOnly = false;
    }

    /// <summary>
    /// Validates the form, then inserts or updates depending on Button6's caption.
    /// </summary>
    protected void Button6_Click(object sender, EventArgs e)
    {
        String strsql = "";
        string[] strvalue=new string[5];
        mywork work = new mywork();
        if (!TextBox4.Text.Equals(TextBox5.Text))
        {
            Label1.Text = "你两次输入的密码不相同，请检查大小写开关键等因素，核对清楚再重新输入！";
            return;
        }
        // Only a non-empty password goes through change.MD5Encrypt; a blank one leaves an empty
        // slot that the loop below allows only when updating.
        if (!string.IsNullOrEmpty(TextBox4.Text))
        {
            strvalue[1] = change.MD5Encrypt(TextBox4.Text);
        }
        else
        {
            strvalue[1] = "";
        }

        strvalue[0] = TextBox3.Text;
        strvalue[2] = TextBox6.Text;
        strvalue[3] = TextBox7.Text;
        strvalue[4] = TextBox8.Text;

        bool iserror=false;
        // Every field must be non-empty and pass checkSQL, except slot 1 in update mode. Example:
        // editing with both password boxes empty skips i=1 and checks the other four values.
        for (int i = 0; i < strvalue.Count(); i++)
        {
            if (string.IsNullOrEmpty(strvalue[i]))
            {
                if (Button6.Text.Equals("修改记录") && i == 1)
                {
                    iserror = false;
                    continue;
                }
                else
                {
                    iserror = true;
                    break;
                }
            }
            if (!work.checkSQL(strvalue[i]))
            {
                iserror = true;
                break;
            }
        }
        if (iserror)
        {
            Label1.Text = "你输入的信息有不应出现的空值或存在攻击性代码，请修改后在提交！";
            return;
        }
        // Insert first rejects an account that recordNum finds already present; the VALUES list is
        // positional: account, password, name, title, type.
        if (Button6.Text.Equals("添加信息"))
        {
            strsql = "SELECT * FROM usert WHERE 帐号='" + quoteSql(strvalue[0]) + "'";
            if (work.recordNum(strsql) > 0)
            {
                Label1.Text = "你输入的帐号已经存在，请修改成不重复的帐号再提交！";
                return;
            }
            strsql = "INSERT INTO usert VALUES('" + quoteSql(strvalue[0]) + "','" + quoteSql(strvalue[1]) + "','" + quoteSql(strvalue[2]) + "','" + quoteSql(strvalue[3]) + "','" + quoteSql(strvalue[4]) + "')";
        }
        else
        {
            // The password column is written only when a new one was entered, so the SET list
            // starts either bare or with 密码 and a trailing comma.
            if (string.IsNullOrEmpty(strvalue[1]))
            {
                strsql = "UPDATE usert SET ";
            }
            else
            {
                strsql = "UPDATE usert SET 密码='"+quoteSql(strvalue[1])+"',";
            }
            strsql = strsql + "姓名='" + quoteSql(strvalue[2]) + "',称呼='" + quoteSql(strvalue[3]) + "',类型='" + quoteSql(strvalue[4]) + "' WHERE 帐号='" + quoteSql(strvalue[0]) + "'"; 
        }
        work.dosql(strsql);
        Label1.Text = "数据更新完成！";
    }
}
