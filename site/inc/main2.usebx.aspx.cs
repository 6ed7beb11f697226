/*
 * Shows one usedt record in a form and saves edits back. On first load Page_Load checks the ID in
 * "n" and fills TextBox1–7 from that row. Button1_Click checks the boxes, deletes matching rows
 * from usebx and usedt, then inserts the edited record into both tables. Label1 carries every
 * status message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class inc_main2 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Returning on postback keeps the user's edits from being overwritten by a reload before
        // Button1_Click reads them.
        if (IsPostBack)
        {
            return;
        }
        string n;
        n = Server.UrlDecode(Request.QueryString["n"]) ?? "";
        mywork MyWork = new mywork();
        // These three values are shown as messages with "!" appended rather than looked up as an
        // ID.
        if ((n == "登记错误") || (n == "未登录") || (n == "已完成上报"))
        {
            Label1.Text = n + "!";
            return;
        }
        if (MyWork.checkSQL(n) == false)
        {
            Label1.Text = "要处理的数据包含了攻击代码！";
            return;
        }
        // An ID needs a "|" after its first character: "", "|abc" (IndexOf 0) and "abc" (-1) all
        // show "显示为空！".
        if ((n.Length == 0) || ((n.Length != 0) && (n.IndexOf("|") <= 0)))
        {
            Label1.Text = "显示为空！";
            return;
        }

        //根据ID检查是否已经登记了，没有登记不显示填报页面

        string SQL = "SELECT * FROM usedt WHERE ID='" + n.Replace("'", "''") + "'";
        System.Data.OleDb.OleDbDataReader ObjDR = MyWork.readTable(SQL);
        if (ObjDR.Read() == false)
        {
            ObjDR.Close();
            Label1.Text = "登记错误！";
            return;
        }

        TextBox1.Text = ObjDR["年级"].ToString();
        TextBox2.Text = ObjDR["班级"].ToString();
        TextBox3.Text = ObjDR["节次"].ToString();
        TextBox4.Text = ObjDR["教师"].ToString();
        TextBox5.Text = ObjDR["称呼"].ToString();
        TextBox6.Text = ObjDR["日期"].ToString();
        TextBox7.Text = ObjDR["详情"].ToString();
        ObjDR.Close();

    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        string y1, y2, y3, y4, y5, y6, y7;
        mywork MyWork = new mywork();

        y1 = Server.UrlDecode(TextBox1.Text);
        y2 = Server.UrlDecode(TextBox2.Text);
        y3 = Server.UrlDecode(TextBox3.Text);
        y4 = Server.UrlDecode(TextBox4.Text);
        y5 = Server.UrlDecode(TextBox5.Text);
        y6 = Server.UrlDecode(TextBox6.Text);
        y7 = Server.UrlDecode(TextBox7.Text);

        if (MyWork.checkSQL(y1) == false || MyWork.checkSQL(y2) == false || MyWork.checkSQL(y3) == false || MyWork.checkSQL(y4) == false || MyWork.checkSQL(y5) == false || MyWork.checkSQL(y6) == false || MyWork.checkSQL(y7) == false)
        {
            Label1.Text = "要处理的数据包含了攻击代码！";
            return;
        }

        y1 = y1.Replace("'", "''");
        y2 = y2.Replace("'", "''");
        y3 = y3.Replace("'", "''");
        y4 = y4.Replace("'", "''");
        y5 = y5.Replace("'", "''");
        y6 = y6.Replace("'", "''");
        y7 = y7.Replace("'", "''");

        //删除原来的记录防止重复
        string SQL = "DELETE FROM usebx WHERE ((年级='" + y1 + "' AND 班级='" + y2 + "' AND 节次='" + y3 + "' AND 教师='" + y4 + "' AND DateDiff('d',日期,Now())=0) OR DateDiff('d',日期,Now())<0)";
        // usebx loses the same grade/class/period/teacher row dated today and every row dated in
        // the future, while usedt loses the matching row for any date.
        MyWork.saveTable(SQL);

        SQL = "DELETE FROM usedt WHERE 年级='" + y1 + "' AND 班级='" + y2 + "' AND 节次='" + y3 + "' AND 教师='" + y4 + "'";
        MyWork.saveTable(SQL);

        //保存新的记录
        SQL = "INSERT INTO usebx(年级,班级,节次,教师,称呼,日期,详情) VALUES('" + y1 + "','" + y2 + "','" + y3 + "','" + y4 + "','" + y5 + "','" + y6 + "','" + y7 + "')";
        // The same seven values go into both tables, with 日期 taken as the text of TextBox6.
        MyWork.saveTable(SQL);

        SQL = "INSERT INTO usedt(年级,班级,节次,教师,称呼,日期,详情) VALUES('" + y1 + "','" + y2 + "','" + y3 + "','" + y4 + "','" + y5 + "','" + y6 + "','" + y7 + "')";
        MyWork.saveTable(SQL);

        Label1.Text = "填报完成！";
    }
}
