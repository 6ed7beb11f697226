/*
 * Admin login page: a session already marked as administrator is sent straight to info.aspx, and
 * otherwise the button handler validates both fields, transforms the password with
 * change.MD5Encrypt and looks up a matching administrator row in usert. On a match the row's 类型
 * value is stored in Session["manager"], which is what Page_Load tests on later visits.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class admin_Default : System.Web.UI.Page
{
    protected TextBox userbox;
    protected TextBox wpbox;
    protected Label Label1;
    protected Button Button1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Session["manager"] only holds 管理员 after the successful login below, so a logged-in
        // administrator skips the form.
        if (Session["manager"] != null && Session["manager"].ToString().Equals("管理员"))
        {
            Response.Redirect("info.aspx");
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        mywork wk = new mywork();
        string[] userarr = { userbox.Text, wpbox.Text };
        bool iserror = false;
        for (int i = 0; i < userarr.Count(); i++)
        {
            // Any empty field, or one rejected by wk.checkSQL, stops the loop and marks the whole
            // submission as an error.
            if (String.IsNullOrEmpty(userarr[i]) || !wk.checkSQL(userarr[i]))
            {
                iserror = true;
                break;
            }
        }
        if (!iserror)
        {
            userarr[1] = change.MD5Encrypt(userarr[1]);
            // The transformed password is checked again because that result, not the typed text,
            // is what goes into the query.
            if (!wk.checkSQL(userarr[1]))
            {
                iserror = true;
            }
        }
        if (iserror)
        {
            userarr = null;
            Label1.Text = "提交空的内容不允许为空或非法字符！";
        }
        else
        {
            // Single quotes are doubled so each value stays inside its SQL string literal, and the
            // 类型 condition limits matches to administrator accounts.
            OleDbDataReader dr = wk.readTable("SELECT TOP 1 称呼,类型 FROM usert WHERE 帐号='" + userarr[0].Replace("'", "''") + "' AND 密码='" + userarr[1].Replace("'", "''") + "' AND 类型='管理员'");
            if (dr.Read())
            {
                HttpContext.Current.Session["manager"] = dr["类型"].ToString();
                Label1.Text = "登录成功！";
                // Closed before redirecting because Response.Redirect ends the request, so the
                // close at the end of this branch only runs when no row was found.
                dr.Close();
                Response.Redirect("info.aspx");
            }
            else
            {
                Label1.Text = "帐号或密码错误，请重新输入！";
            }
            dr.Close();
        }
    }
}
