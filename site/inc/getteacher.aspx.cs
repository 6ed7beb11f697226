/*
 * Writes the display name (称呼) of the administrator or teacher account given in "n", or "未注册" when
 * the value is empty, rejected by checkSQL, or matches no such account.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class inc_getteacher : System.Web.UI.Page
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
            string SQL = "SELECT TOP 1 称呼 FROM usert WHERE 类型 IN ('管理员','教师') AND 帐号='" + n.Replace("'", "''") + "'";
            System.Data.OleDb.OleDbDataReader ObjDR = MyWork.readTable(SQL);
            if (ObjDR.Read()){
                r = ObjDR["称呼"].ToString();
            }else{
                iserror = true ;
            }
            // Reached whether or not a row was found, so the reader is closed on both paths.
            ObjDR.Close();
            ObjDR.Dispose();
       }
        if (iserror == true) { r = "未注册"; }

        Response.Write(r);
        //结束输出，也只有结束来了，不然其它代码会输出
        Response.End();
    }
}
