/*
 * Picks one notice for the visitor and writes it into the page element viewHtml. It first looks
 * for an unexpired mandatory notice whose audience passes isme, then for a random notice, and
 * otherwise shows a fixed message. viewNotice registers its script under one fixed key, so only
 * its first call in a request takes effect.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using System.Text;

public partial class inc_main1 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        mywork a = new mywork();
        bool shown = false;
        string mystr = "";
        DateTime d = DateTime.Now;

        // DateDiff('d',有效日期,Now()) is zero or negative while the expiry date is today or later
        // (e.g. tomorrow gives -1), so expired rows drop out.
        mystr = "SELECT 显示对象,显示内容 FROM [noticet] WHERE 公告类型='必显' AND DateDiff('d',有效日期,Now())<=0 ORDER BY 有效日期 DESC";
        OleDbDataReader dr = a.readTable(mystr);
        while (dr.Read())
        {
            if (isme(dr["显示对象"].ToString()))
            {
                viewNotice(dr["显示内容"].ToString());
                shown = true;
                break;
            }
        }
        dr.Close();
        dr.Dispose();
        dr = null;

        //随机推荐
        if (!shown)
        {
            mystr = "SELECT 显示对象,显示内容 FROM noticet WHERE 公告类型='随机'";
            // Counts the rows of the same query, then walks them until the counter reaches rand;
            // e.g. num 3 gives rand 0, 1 or 2. If fewer rows come back than were counted, shown
            // stays false and the fallback message appears.
            int num = a.recordNum(mystr);
            if (num > 0)
            {
                Random r = new Random();
                int rand = r.Next(0, num);

                dr = a.readTable(mystr);
                int n = 0;
                while (dr.Read())
                {
                    if (n == rand)
                    {
                        viewNotice(dr["显示内容"].ToString());
                        shown = true;
                        break;
                    }
                    n++;
                }
                dr.Close();
                dr.Dispose();
                dr = null;
            }
        }

        if(!shown)
            viewNotice("没有可显示的内容！");
    }

    //判断公告内容是否是自己该看的
    protected bool isme(string strs)
    {
        bool ok = false;
        string[] astrs, astr;
        // Entries are split by '|' and each is 'grade;class', where '0' matches anything; e.g.
        // '0;3|2;0' matches class 3 of any grade or any class of grade 2.
        astrs = strs.Split('|');
        astr = null;
        for (int i = 0; i < astrs.Count(); i++)
        {
            string a = astrs[i];
            astr = a.Split(';');
            if (astr[0] == "0" || astr[0]==Session["myclass1"].ToString())
            {
                if (astr[1] == "0" || astr[1] == Session["myclass2"].ToString())
                {
                    ok = true;
                }
            }
        }
        return ok;
    }

    //注册推送脚本
    protected bool viewNotice(string str)
    {
        string jsDataInit = "DataInit2";
        Type jsType = this.GetType();
        ClientScriptManager cs = this.Page.ClientScript; 
        if (!cs.IsStartupScriptRegistered(jsType, jsDataInit))
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<script type=\"text/javascript\">");
            sb.Append("var vho = document.getElementById('viewHtml');");
            // The text is escaped for a JavaScript string so quotes in it cannot end the
            // single-quoted literal.
            sb.Append("vho.innerHTML='"+HttpUtility.JavaScriptStringEncode(str)+"'");
            sb.Append("</script>");
            cs.RegisterStartupScript(jsType, jsDataInit, sb.ToString());
        }
        return true;
    }
}
