/*
 * Reports in plain text whether the account in query value "n" already exists in usert, then ends
 * the response so no page markup follows.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class inc_checkuser : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string n = Request.QueryString["n"];
        string r = "";
        mywork MyWork = new mywork();

        //有被攻击的风险，检查是否存在攻击代码
        bool iserror = false;
        if (string.IsNullOrEmpty(n) || MyWork.checkSQL(n) == false) { iserror = true; }
        else
        {
            // Doubling single quotes keeps the value inside the SQL literal.
            string SQL = "SELECT * FROM usert WHERE 帐号='" + n.Replace("'", "''") + "'";
            if (MyWork.recordNum(SQL) > 0) { r = "该帐号已经被注册，请另选其他空的帐号！"; }
            else { r = "该帐号可以使用！"; }
        }
        if (iserror == true) { r = "该帐号为空或存在攻击代码，请更改！"; }

        Response.Write(r);
        //结束输出，也只有结束来了，不然其它代码会输出
        Response.End();
    }
}
