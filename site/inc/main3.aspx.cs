/*
 * Handles two registrations. Button1 stores the classroom's MAC, IP, grade and class in classt
 * with flag 否, and Button2 stores a new account in usert with status 未授权; both then await an
 * administrator. Page_Load prefills the classroom fields from the session and exposes the
 * Application values class1 and class2 as JavaScript variables. Application classid chooses the
 * classroom key: 'M' checks duplicates by MAC and lets IP be empty, while 'I' checks by IP and
 * lets MAC be empty.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

public partial class inc_main3 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["myip"] != null)
        {
            TextBox2.Text = Session["myip"].ToString();
        }

        if (Session["mymac"] != null)
        {
            TextBox1.Text = Session["mymac"].ToString();
        }

        if (Session["myclass1"] != null)
        {
            TextBox3.Text = Session["myclass1"].ToString();
        }

        if (Session["myclass2"] != null)
        {
            TextBox4.Text = Session["myclass2"].ToString();
        }

        // Re-enabled on every request; only the first, non-postback load disables it when the
        // session already holds a grade.
        Button1.Enabled = true;

        string jsDataInit = "DataInitReg";
        Type jsType = this.GetType();
        ClientScriptManager cs = this.Page.ClientScript;
        if (!cs.IsClientScriptBlockRegistered(jsType, jsDataInit))
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<script type=\"text/javascript\">");
            sb.Append("var class1='" + change.getstr(Application["class1"].ToString()) + "';");
            sb.Append("var class2='" + change.getstr(Application["class2"].ToString()) + "';");
            sb.Append("</script>");
            cs.RegisterClientScriptBlock(jsType, jsDataInit, sb.ToString());
        }

        if (!IsPostBack)
        {
            if (!string.IsNullOrEmpty(TextBox3.Text)) //如果已经登录过
            {
                Button1.Enabled = false;
            }
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        mywork a = new mywork();
        string[] info = new string[4];
        info[0] = TextBox1.Text;
        info[1] = TextBox2.Text;
        info[2] = Request.Form["TextBox3"];
        info[3] = Request.Form["TextBox4"];

        TextBox3.Text = info[2];
        TextBox4.Text = info[3];

        bool iserror = false;
        // n is the index of the one field allowed to be empty: 1 (IP) for 'M', 0 (MAC) for 'I',
        // and 0 for any other classid.
        int n = 0;

        if(change.getstr(Application["classid"].ToString()).Equals("M"))
        {
            n = 1;
        }
        else if(change.getstr(Application["classid"].ToString()).Equals("I"))
        {
            n = 0;
        }

        // An empty field at index n is skipped; any other empty field, or any value failing
        // a.checkSQL, stops the loop with an error.
        for (int i = 0; i < info.Count(); i++)
        {
            if (string.IsNullOrEmpty(info[i]))
            {
                 if(i==n)
                 {
                     continue;
                 }
                else
                {
                    iserror = true;
                    break;
                }
            }
            else if(!a.checkSQL(info[i]))
            {
                iserror = true;
                break;
            }
        }
        if (iserror)
        {
            Label1.Text = "提交空的内容不允许为空或非法字符！";
            info = null;
            return;
        }

        string mystr = "";

        if (change.getstr(Application["classid"].ToString()).Equals("M"))
        {
            mystr = "SELECT * FROM classt WHERE mac='" + sqlText(info[0]) + "'";
        }
        else if (change.getstr(Application["classid"].ToString()).Equals("I"))
        {
            mystr = "SELECT * FROM classt WHERE ip='" + sqlText(info[1]) + "'";
        }

        int num = a.recordNum(mystr);
        // A matching classroom disables the button so the same data cannot be submitted again from
        // this page.
        if (num > 0)
        {
            Button1.Enabled = false;
            Label1.Text = "该班级已经注册过了，如果信息错误请联系管理员删除再重新注册！";
        }
        else
        {
            // Values are positional: MAC, IP, grade, class, then 否 as the initial state.
            mystr = "INSERT INTO classt VALUES('" + sqlText(info[0]) + "','" + sqlText(info[1]) + "','" + sqlText(info[2]) + "','" + sqlText(info[3]) + "','否')";
            a.dosql(mystr);
            Label1.Text = "注册完成，请联系管理员通过验证之后才能进行登记操作！";
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        mywork a = new mywork();
        string[] info = new string[4];
        // TextBox5 is read from the posted form and written back below so the entered account name
        // survives the re-render.
        info[0] = Request.Form["TextBox5"];
        // A non-empty password is replaced by change.MD5Encrypt's result; an empty one stays empty
        // so the check below rejects it.
        info[1] = string.IsNullOrEmpty(TextBox6.Text) ? "" : change.MD5Encrypt(TextBox6.Text);
        info[2] = TextBox7.Text;
        info[3] = TextBox8.Text;

        TextBox5.Text = info[0];

        bool iserror = false;
        for (int i = 0; i < info.Count(); i++)
        {
            if (string.IsNullOrEmpty(info[i]))
            {
                Label2.Text = "提交空的内容不允许为空或非法字符！";
                iserror = true;
                info = null;
                break;
            }
            else if(!a.checkSQL(info[i]))
            {
                Label2.Text = "提交空的内容不允许为空或非法字符！";
                iserror = true;
                info = null;
                break;
            }
        }
        if (iserror)
        {
            return;
        }

        // Any returned row means the account name is taken, which keeps 帐号 unique among
        // registrations made here.
        string mystr = "SELECT TOP 1 * FROM usert WHERE 帐号='" + sqlText(info[0]) + "'";
        int num = a.recordNum(mystr);
        if (num > 0)
        {
            Label2.Text = "你选择的帐号已经存在，请保持账号的唯一性！";
            info = null;
        }
        else
        {
            // Columns are positional: account, the MD5Encrypt result, TextBox7, TextBox8, then 未授权
            // until approval.
            mystr = "INSERT INTO usert VALUES('" + sqlText(info[0]) + "','" + sqlText(info[1]) + "','" + sqlText(info[2]) + "','" + sqlText(info[3]) + "','未授权')";
            a.dosql(mystr);
            Label2.Text = "注册完成，请联系管理员通过验证之后才能进行登记操作！";
        }
    }

    //转义SQL字符串中的单引号
    protected string sqlText(string str)
    {
        // Same quote doubling as on the usage page: null gives an empty string, and a'b gives
        // a''b.
        return str == null ? "" : str.Replace("'", "''");
    }
}
