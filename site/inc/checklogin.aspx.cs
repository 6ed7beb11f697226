/*
 * Answers a request with plain text: query value "n" is URL-decoded, screened by checkSQL, split
 * into grade|class|period, and looked up in usedt for today's row, then the message is written and
 * the response ended.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class inc_checklogin : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //这里是代替了数据库后台运行指令和回传数据
        string n = Server.UrlDecode(Request.QueryString["n"]);
        string r = "";
        mywork MyWork = new mywork();

        //有被攻击的风险，检查是否存在攻击代码
        bool iserror = false;
        if (string.IsNullOrEmpty(n) || MyWork.checkSQL(n) == false) { iserror = true; }
        else
        {
            //判断页面提交的数据是不是规定格式
            string[] dd = n.Split('|');
            // Exactly three fields are required: "a|b" or "a|b|c|d" both get the error message.
            if (dd.Count() == 3)
            {
                // DateDiff('d',日期,Now())=0 matches only rows dated today, and quotes are doubled
                // inside each literal.
                string SQL = "SELECT * FROM usedt WHERE 年级='" + dd[0].Replace("'", "''") + "' AND 班级='" + dd[1].Replace("'", "''") + "' AND 节次='" + dd[2].Replace("'", "''") + "' AND DateDiff('d',日期,Now())=0";
                if (MyWork.recordNum(SQL) > 0) { r = "登录完成"; }
                else { r = "登录未完成" + Server.HtmlEncode(n); }
            }
            else { iserror = true; }
        }
        if (iserror == true) { r = "该信息为空或存在攻击代码，请更改！"; }

        Response.Write(r);
        //结束输出，也只有结束来了，不然其它代码会输出
        Response.End();
    }
}
