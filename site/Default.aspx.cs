/*
 * On first load, sets the page title from application settings and stores the client's IP and MAC
 * in session. Depending on the classid setting, it looks up a valid class row by MAC ("M") or by
 * IP ("I"). A match stores the grade and class in session; no match registers a startup script
 * calling gom(3). The link button redirects to an error page that reports the browser.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class _Default : System.Web.UI.Page 
{
    protected Label Label1;
    protected Label Label2;
    protected LinkButton LinkButton1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The title is the company name, then fixed text, then the version; Title then copies
            // it.
            Label1.Text = change.getstr(Application["company"].ToString()) + "多媒体教室管理系统 " + Application["version"].ToString();
            Title = Label1.Text;
            //判断IP或MAC是否登记指定班级
            //先取得IP或MAC
            String myip = GetIP();
            String mymac = GetMAC();
            Session["myip"]=myip;
            Session["mymac"] = mymac;            
            string mysql="";            
            // Only "M" or "I" produce a query; any other value leaves mysql empty, so no lookup
            // runs and the class session values stay unset.
            if (change.getstr(Application["classid"].ToString()).Equals("M") == true)
            {                
                // Null becomes empty and single quotes are doubled inside the literal, so O'B
                // becomes O''B.
                mysql = "SELECT TOP 1 年级,班级 FROM classt WHERE 有效='是' AND mac='" + (mymac ?? "").Replace("'", "''") +"'";
            }
            else if (change.getstr(Application["classid"].ToString()).Equals("I") == true)
            {
                mysql = "SELECT TOP 1 年级,班级 FROM classt WHERE 有效='是' AND ip='" + (myip ?? "").Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(mysql))
            {
                mywork work1 = new mywork();
                OleDbDataReader myreader = work1.readTable(mysql);
                // Only the single TOP 1 row is read; its 年级 and 班级 go to myclass1 and myclass2.
                if (myreader.Read())
                {
                    Session["myclass1"] = myreader["年级"].ToString();
                    Session["myclass2"] = myreader["班级"].ToString();
                }
                else
                {                    
                    ClientScriptManager cs = Page.ClientScript;
                    String mysc = "myscirpt";
                    // The key check keeps the script from being registered twice for this page
                    // type.
                    if (!cs.IsStartupScriptRegistered(GetType(), mysc))
                    {
                        cs.RegisterStartupScript(GetType(), mysc, "<script type=\"text/javascript\">gom(3);</script>");
                    }
                }
                myreader.Close(); myreader.Dispose();
            }
        }
    }
    //取IP地址
    protected String GetIP()
    {
        String myip = "";
        mywork work1 = new mywork();
        // The cookie is used only when it is present, non-empty and accepted by checkSQL;
        // otherwise Request.UserHostAddress is used.
        if (Request.Cookies["clientIP"] != null)
        {
            myip = Request.Cookies["clientIP"].Value;
            if (!work1.checkSQL(myip) || string.IsNullOrEmpty(myip))
            {
                myip = "";
            }
        }
        if (string.IsNullOrEmpty(myip))
        {
            myip = Request.UserHostAddress;
        }
        return myip;
    }
    protected String GetMAC()
    {
        String mymac = "";
        mywork work1 = new mywork();
        // Unlike GetIP there is no fallback, so a missing or rejected cookie yields "" and the "M"
        // query then matches mac=''.
        if (Request.Cookies["clientMAC"] != null)
        {
            mymac=Request.Cookies["clientMAC"].Value;
            if (!work1.checkSQL(mymac) || string.IsNullOrEmpty(mymac))
            {
                mymac = "";
            }
        }        
        return mymac;
    }
    //检测浏览器及版本
    protected void checkBrowser()
    {
        System.Web.HttpBrowserCapabilities b = Request.Browser;
        // The browser name and version are placed in the t query string of error.html.
        Response.Redirect("error.html?t=你的浏览器为：" + b.Browser + " 版本为：" + b.Version + " 如果不符合要求，请升级使用用IE8及以上版本才能正常访问本网站！");
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        checkBrowser();
    }
}
