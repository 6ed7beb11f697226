/*
 * Shared layout for the admin pages: each load builds the header label and page title from the
 * company and version application values and calls change.ismanager. It also emits one script
 * block of JavaScript globals for scripts on the page. Some globals come from application values
 * passed through change.getstr, and the rest are fixed pipe-separated option lists.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class admin_MasterPage : System.Web.UI.MasterPage
{
    protected ContentPlaceHolder head;
    protected Label LabelBaoTi;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Application["company"] and Application["version"] must already be set, since ToString on
        // a missing entry throws a NullReferenceException.
        LabelBaoTi.Text = change.getstr(Application["company"].ToString()) + "电子教室后台管理系统 " + Application["version"].ToString();
        this.Page.Title = change.getstr(Application["company"].ToString()) + "电子教室后台管理系统";
        change.ismanager();
        string scriptName = "DataInitma";
        Type scriptKey = this.GetType();
        ClientScriptManager scriptMgr = this.Page.ClientScript;
        // Registration is keyed by this master's type plus the name DataInitma, so the check keeps
        // a second copy out of the same response.
        if (!scriptMgr.IsClientScriptBlockRegistered(scriptKey, scriptName))
        {

            // Build the raw Javascript function   
            // 构建原始的自定义Javascript函数   
            StringBuilder sb = new StringBuilder();
            sb.Append("<script type=\"text/javascript\">");
            // Each application value goes through change.getstr before being wrapped in single
            // quotes as a JavaScript string literal.
            sb.Append("var usertime='" + change.getstr(Application["usertime"].ToString()) + "';");
            sb.Append("var lesson='" + change.getstr(Application["lesson"].ToString()) + "';");
            sb.Append("var repair='" + change.getstr(Application["repair"].ToString()) + "';");
            sb.Append("var class1='" + change.getstr(Application["class1"].ToString()) + "';");
            sb.Append("var class2='" + change.getstr(Application["class2"].ToString()) + "';");
            sb.Append("var viewway='必显|随机';");
            // The option lists are split on the pipe, so usertype has three entries, and 管理员 is
            // the same type value the login page requires.
            sb.Append("var usertype='教师|未授权|管理员';");
            sb.Append("var repairtype='维修|更换';");
            sb.Append("</script>");
            // RegisterClientScriptBlock renders the block just after the form's opening tag, ahead
            // of the content page markup.
            scriptMgr.RegisterClientScriptBlock(scriptKey, scriptName, sb.ToString());
        }
    }
}
