/*
 * Admin page that lists records of 右舰数字录取情况 joined with 教室信息 in a Repeater, eight rows at a time.
 * The current page number is kept in Session["page"], which Page_Load sets, Button2 and Button3
 * step, and page() reads to run the query. Repeater commands delete a record or flip its 有效 flag
 * by mac and ip, then reload the current page.
 */
using System;
using ASP;
using System.Net.Sockets;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_class : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    { 
        if (!Page.IsPostBack)
        {
                // Only the first GET resets paging; postbacks keep the Session value so button
                // clicks continue from it.
                Session["page"] = 1;
                this.page();
        }
    }
    /// <summary>
    /// 班级分页显示
    /// </summary>
    public void page()
    {
        int v0 = Convert.ToInt32(Session["page"]);
        // Rows are selected by 1-based rowid: page 3 gives v1=16 and v2=24, so rowids 17 to 24.
        int v1 = (Convert.ToInt32(v0) - 1) * 8;
        int v2 = Convert.ToInt32(v1) + 8;
        // Only records whose ip matches a 教室信息.地址 appear, ordered by mac descending.
        string sql = "select * from (select row_number() over(order by mac desc) as rowid,mac,ip,年级,班级,右舰数字录取情况.有效 from 右舰数字录取情况,教室信息 where 右舰数字录取情况.ip=教室信息.地址) tb where rowid>" + v1 +" and rowid<=" + v2 + "";
        Repeater1.DataSource = cg.sdo.getTable(sql);
        Repeater1.DataBind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {

        int v0 = Convert.ToInt32(Session["page"]);
        // On page 1 the button disables itself and the list is not rebound.
        if (Convert.ToInt32(v0) == 1)
        {
            Button2.Enabled = false;
        }
        else
        {
            v0 = Convert.ToInt32(v0) - 1;
            Session["page"] = v0;
            Button3.Enabled = true;
            this.page();
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        int v0 = Convert.ToInt32(Session["page"]);
        // The page count comes from all rows of 右舰数字录取情况, not only the joined ones.
        int v1 = cg.sdo.showRecordCountFrom("select count(*) from 右舰数字录取情况");
        if (Convert.ToInt32(v1) % 8 == 0)
        {
            int v2 = Convert.ToInt32(v1) / 8;
            if (Convert.ToInt32(v0) == Convert.ToInt32(v2))
            {
                Button3.Enabled = false;
            }
            else
            {
                v0 = Convert.ToInt32(v0) + 1;
                Session["page"] = v0;
                Button2.Enabled = true;
                this.page();
            }
        }
        else
        {
            // A partial last page adds one: 17 rows give 17/8+1 = 3 pages.
            int v2 = (Convert.ToInt32(v1) / 8) + 1;
            if (Convert.ToInt32(v0) == Convert.ToInt32(v2))
            {
                Button3.Enabled = false;
            }
            else
            {
                v0 = Convert.ToInt32(v0) + 1;
                Session["page"] = v0;
                Button2.Enabled = true;
                this.page();
            }
        }
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        string arg = e.CommandArgument.ToString();
        // The argument is split on '|' as mac, ip and an optional 有效 value, which defaults to
        // empty.
        string[] groupMemberArray = arg.Split('|');
        string v0 = groupMemberArray[0].ToString();
        string v1 = groupMemberArray[1].ToString();
        string v2 = groupMemberArray.Length > 2 ? groupMemberArray[2].ToString() : "";
        // Quotes are doubled only for the SQL literals; the raw values are HTML-encoded for the
        // message.
        string mac = v0.Replace("'", "''");
        string ip = v1.Replace("'", "''");
        if (e.CommandName == "del")
        {
            cg.sdo.executeNonQuery("delete from 右舰数字录取情况 where mac='" + mac + "' and ip='" + ip + "'");
            Label1.Text = "您已成功删除了mac地址为：" + HttpUtility.HtmlEncode(v0) + "，内网ip为：" + HttpUtility.HtmlEncode(v1) + "的班级！";
        }
        if (e.CommandName == "man")
        {
            // Only "1" disables; any other value, including an empty one, enables.
            if (v2 == "1")
            {
                cg.sdo.executeNonQuery("update 右舰数字录取情况 set 有效=0  where mac='" + mac + "' and ip='" + ip + "'");
                Label1.Text = "您已成功禁用了mac地址为：" + HttpUtility.HtmlEncode(v0) + "，内网ip为：" + HttpUtility.HtmlEncode(v1) + "的班级！<br />审核失败后将无法录入名单。";
            }
            else
            {
                cg.sdo.executeNonQuery("update 右舰数字录取情况 set 有效=1  where mac='" + mac + "' and ip='" + ip + "'");
                Label1.Text = "您已成功启用了mac地址为：" + HttpUtility.HtmlEncode(v0) + "，内网ip为：" + HttpUtility.HtmlEncode(v1) + "的班级！<br />审核成功后可以进行登记操作。";
            }
        }
        // Rebinds the current page so the grid shows the change.
        this.page();
    }
}
