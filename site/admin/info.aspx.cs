/*
 * Builds an admin page whose TextBox1 is both the display and the source for two generated files.
 * On first load it shows a licensing line and three figures from work.recordNum. Button1 fills the
 * box with Application settings. Button3 writes the box to authorize.yes, and Button2 copies that
 * file to regedit.yes and appends the box, so Button3 must run before Button2.
 */
using System;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

public class admin_info : Page
{
    protected Button Button1;
    protected Button Button2;
    protected TextBox TextBox1;
    protected Button Button3;
    protected Button Button4;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling only on the first request keeps text the user edits, because the button handlers
        // read TextBox1 on postback.
        if (!IsPostBack)
        {
            TextBox1.Text = "本产品授权给：" + change.getstr(Application["company"].ToString());
            mywork work = new mywork();
            string sql = "SELECT * FROM usert WHERE 类型='未授权'";
            TextBox1.Text = TextBox1.Text + "\r\n【帐号管理】中有 " + work.recordNum(sql) + " 人申请了注册正等待授权";
            sql = "SELECT * FROM classt WHERE 有效='否'";
            TextBox1.Text = TextBox1.Text + "\r\n【教室管理】中有 " + work.recordNum(sql) + " 教室申请了注册正等待授权";
            sql = "SELECT * FROM usedt WHERE 是否解决='否'";
            TextBox1.Text = TextBox1.Text + "\r\n【使用记载】中有 " + work.recordNum(sql) + " 教室申报了硬件报修记录";
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        // Overwrite is true, so an existing regedit.yes is replaced; File.Copy throws if
        // authorize.yes does not exist yet.
        File.Copy(Server.MapPath("/authorize.yes"), Server.MapPath("/regedit.yes"), true);
        // Append mode adds the box text after the copied content; the WriteLine first puts it on a
        // new line.
        FileStream stream = new FileStream(Server.MapPath("/regedit.yes"), FileMode.Append);
        StreamWriter writer = new StreamWriter(stream);
        writer.WriteLine();
        writer.Write(TextBox1.Text);
        writer.Close();
        stream.Close();
        // The text is replaced by this message, so clicking again would write the message to the
        // file.
        TextBox1.Text = "申请注册文件生成完成,你可以进行下一步操作！";
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        StringBuilder info = new StringBuilder();
        info.Append("==============================");
        info.Append("\r\n单位信息：" + change.getstr(Application["company"].ToString()));
        info.Append("\r\n一级类别：" + change.getstr(Application["class1"].ToString()));
        info.Append("\r\n二级类别：" + change.getstr(Application["class2"].ToString()));
        info.Append("\r\n退出密码：" + change.getstr(Application["exitpw"].ToString()));
        info.Append("\r\n使用时段：" + change.getstr(Application["usertime"].ToString()));
        info.Append("\r\n使用形式：" + change.getstr(Application["lesson"].ToString()));
        info.Append("\r\n维护设备：" + change.getstr(Application["repair"].ToString()));
        info.Append("\r\n教室标识：" + change.getstr(Application["classid"].ToString()) + "//I：ip为标识；M：mac为标识");
        // Unlike the other values, power is written without change.getstr.
        info.Append("\r\n效验信息：" + Application["power"].ToString());
        TextBox1.Text = info.ToString();
    }

    protected void Button4_Click(object sender, EventArgs e)
    {
        // Closing comes before both init calls, which then run in this order.
        change.closeApplication();
        change.initApplication();
        change.initSession();
    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        // FileMode.Create truncates any existing authorize.yes.
        FileStream stream = new FileStream(Server.MapPath("/authorize.yes"), FileMode.Create);
        StreamWriter writer = new StreamWriter(stream);
        writer.Write(TextBox1.Text);
        writer.Close();
        stream.Close();
        TextBox1.Text = "注册文件生成完成,你可以进行下一步操作！";
    }
}
