/*
 * Records one classroom-use entry per grade, class and period per day. Page_Load fills grade and
 * class from the session, disables submitting when no grade is registered, and exposes the
 * Application settings usertime, lesson and repair as JavaScript variables. Button1_Click gathers
 * seven fields and validates them. It skips inserting when today's entry already exists and
 * otherwise inserts into usedt. Either way it marks completion in the parent window through
 * tellFinish and disables the button.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

public partial class inc_main2 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["myclass1"] == null || string.IsNullOrEmpty(Session["myclass1"].ToString()))
        {
            Label1.Text = "你的教室还没有登记，请转去【信息登记】页面登记教室信息！";
            Button1.Enabled = false;
        }

        if (Session["myclass1"] != null)
        {
            TextBox1.Text = Session["myclass1"].ToString();
        }

        if (Session["myclass2"] != null)
        {
            TextBox2.Text = Session["myclass2"].ToString();
        }
        
        string jsDataInit = "DataInitkx";
        Type jsType = this.GetType();
        ClientScriptManager cs = this.Page.ClientScript;
        if (!cs.IsClientScriptBlockRegistered(jsType, jsDataInit))
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<script type=\"text/javascript\">");
            sb.Append("var usertime='" + change.getstr(Application["usertime"].ToString()) + "';");
            sb.Append("var lesson='" + change.getstr(Application["lesson"].ToString()) + "';");
            sb.Append("var repair='" + change.getstr(Application["repair"].ToString()) + "';");
            sb.Append("</script>");
            cs.RegisterClientScriptBlock(jsType, jsDataInit, sb.ToString());
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        string[] info = new string[7];
        bool iserror = false;
        mywork a = new mywork();

        info[0] = TextBox1.Text;
        info[1] = TextBox2.Text;
        // Fields 3 to 7 are read as raw posted values by name and copied back into their controls
        // below, so the re-rendered form keeps what was submitted.
        info[2] = Request.Form["TextBox3"];
        info[3] = Request.Form["TextBox4"];
        info[4] = Request.Form["TextBox5"];
        info[5] = Request.Form["TextBox6"];
        info[6] = Request.Form["TextBox7"];

        // This default text later decides the 是否解决 value, so leaving the hardware field blank
        // records the entry as resolved.
        if (string.IsNullOrEmpty(info[6]))
        {
            info[6] = "无硬件问题";
        }

        TextBox3.Text = info[2];
        TextBox4.Text = info[3];
        TextBox5.Text = info[4];
        TextBox6.Text = info[5];
        TextBox7.Text = info[6];

        for (int i = 0; i < info.Count(); i++)
        {
            if (string.IsNullOrEmpty(info[i]) || !a.checkSQL(info[i]))
            {
                Label1.Text = "你输入的信息有空缺或存在攻击性行为，请修改后在提交！";
                iserror = true;
                break;
            }
        }

        if (!iserror)
        {
            // info[4] is stored as 使用人; the literal 未注册 in it blocks the entry.
            if (info[4] == "未注册")
            {
                Label1.Text = "你的帐号没有注册成功无法进行登记操作！请转到【登记注册】页面注册帐号，并尽快联系管理员进行审核！";
                iserror = true;
            }
        }

        if (iserror)
        {
            return;
        } 
        
        //检查是否已经登记过
        string mystr = "SELECT * FROM usedt WHERE 年级='" + sqlText(info[0]) + "' AND 班级='" + sqlText(info[1]) + "' AND 节次='" + sqlText(info[2]) + "' AND DateDiff('d',日期,Now())=0";
        
        // DateDiff=0 limits the match to entries dated today; an existing one is reported as done
        // without inserting a second row.
        if (a.recordNum(mystr) > 0)
        {
            Label1.Text = "登录完成";
            tellFinish();
            Button1.Enabled = false;
            return;
        }

        string mystr1 = "";
        // mystr1 supplies the last value and the closing parenthesis of the INSERT: '是' for the
        // default text, '否' for any reported problem.
        if (info[6].Equals("无硬件问题"))
        {
            mystr1 = "'是')";
        }
        else
        {
            mystr1 = "'否')";
        }

        // info maps to columns as 5 使用类型, 0 年级, 1 班级, 2 节次, 4 使用人, 3 登录人, 6 硬件信息.
        mystr = "INSERT INTO usedt(使用类型,年级,班级,节次,使用人,登录人,硬件信息,是否解决) VALUES('" + sqlText(info[5]) + "','" + sqlText(info[0]) + "','" + sqlText(info[1]) + "','" + sqlText(info[2]) + "','" + sqlText(info[4]) + "','" + sqlText(info[3]) + "','" + sqlText(info[6]) + "'," + mystr1;
        
        a.dosql(mystr);
        Label1.Text = "登录完成";
        tellFinish();
        Button1.Enabled = false;
    }

    //通知父窗口完成登录
    protected void tellFinish()
    {
        ClientScriptManager cs = this.Page.ClientScript;
        string  a="tellok";
        if (!cs.IsStartupScriptRegistered(this.GetType(), a))
        {
            cs.RegisterStartupScript(this.GetType(), a, "<script type=\"text/javascript\">window.parent.document.getElementById('Label2').innerText ='登录完成';</script>");
        }
    }

    //转义SQL字符串中的单引号
    protected string sqlText(string str)
    {
        // Doubling single quotes keeps a value inside its quoted SQL literal, e.g. O'Neil becomes
        // O''Neil; null becomes an empty string.
        return str == null ? "" : str.Replace("'", "''");
    }
}
