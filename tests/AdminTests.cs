/*
 * Drives the admin pages through Browser as the signed-in account 0 and checks both the page text
 * and the database rows. xUnit builds the class anew for each test, so the constructor's
 * Fresh("I") gives every test a new database in IP mode, plus the Application values of a valid
 * licence. Post rebuilds its form from the last response, so each test loads a page before posting
 * to it. In these tests Repeater1$ctl01 picks the first listed row and Repeater1$ctl02 the second.
 */
using System.IO;
using System.Linq;
using System.Web;
using Xunit;

[Collection("site")]
public class AdminTests
{
    Site site;

    public AdminTests(Site site)
    {
        this.site = site;
        site.Fresh("I");
    }

    Browser Admin()
    {
        Browser b = new Browser(site);
        b.Get("admin/Default.aspx");
        // The Get supplies the login form, including its hidden state fields, that this Post sends
        // back.
        b.Post("admin/Default.aspx", "userbox", "0", "wpbox", "123456", "Button1", null);
        return b;
    }

    Reply Login(string account, string password)
    {
        Browser b = new Browser(site);
        b.Get("admin/Default.aspx");
        return b.Post("admin/Default.aspx", "userbox", account, "wpbox", password, "Button1", null);
    }

    // 管理员登录后到 info.aspx；密码错误、不是管理员、空白时提示；没有登录的后台页面转到登录页面
    [Fact]
    public void OnlyAdministratorsLogIn()
    {
        site.Sql("INSERT INTO usert VALUES('8001','E10ADC3949BA59ABBE56E057F20F883E','李四','李老师','教师')");
        Assert.Contains("info.aspx", Login("0", "123456").Location);
        Assert.Contains("帐号或密码错误", Login("0", "654321").Body);
        // Account 8001 exists as 教师, yet it gets the same refusal as a wrong password, so only
        // administrators get in.
        Assert.Contains("帐号或密码错误", Login("8001", "123456").Body);
        Assert.Contains("提交空的内容不允许为空或非法字符", Login("0", "").Body);
        foreach (string page in new[] { "info", "user", "class", "used", "repair", "costt", "notice" })
        {
            // A new Browser carries no session cookie, so every admin page must bounce to the
            // login page.
            Assert.Contains("admin/Default.aspx", new Browser(site).Get("admin/" + page + ".aspx").Location);
        }
        string info = Admin().Get("admin/info.aspx").Body;
        Assert.Contains("测试中学电子教室后台管理系统 V1.0", info);
        Assert.Contains("href=\"notice.aspx\"", info);
    }

    // 授权单位和等待处理的数量；注册、生成注册文件；用无效的授权文件初始化时转到授权错误
    [Fact]
    public void SystemInfoCountsWaitingItemsAndReloadsLicence()
    {
        // Seeds one 未授权 account, two classrooms with 有效 set to 否 and one unsolved usedt row, which
        // are the counts 1, 2 and 1 checked below.
        site.Sql("INSERT INTO usert VALUES('8009','x','赵六','赵老师','未授权'); INSERT INTO classt VALUES('','1','高一','1班','否');"
            + "INSERT INTO classt VALUES('','2','高一','2班','否'); INSERT INTO usedt(年级,是否解决) VALUES('高一','否')");
        Browser b = Admin();
        string info = b.Get("admin/info.aspx").Body;
        Assert.Contains("本产品授权给：测试中学", info);
        Assert.Contains("中有 1 人申请了注册", info);
        Assert.Contains("中有 2 教室申请了注册", info);
        Assert.Contains("中有 1 教室申报了硬件报修记录", info);
        // Button1 shows class1 decoded from its Base64 Application value.
        Assert.Contains("一级类别：高一|高二", b.Post("admin/info.aspx", "Button1", null).Body);

        // Button3 overwrites authorize.yes with the raw TextBox1 text, which leaves a one-line
        // file.
        b.Post("admin/info.aspx", "TextBox1", "不是授权文件", "Button3", null);
        Assert.Equal("不是授权文件", File.ReadAllText(Path.Combine(site.Dir, "authorize.yes")));
        b.Post("admin/info.aspx", "TextBox1", "申请", "Button2", null);
        // regedit.yes holds the text Button3 saved, followed by the newly posted TextBox1 value.
        Assert.Equal(new[] { "不是授权文件", "申请" }, File.ReadAllLines(Path.Combine(site.Dir, "regedit.yes")));
        // Button4 reloads the licence, and the one-line file fails initApplication's 10-line
        // check, so the reply redirects to the error page.
        Assert.StartsWith("/error.html?t=授权文件错误", b.Post("admin/info.aspx", "Button4", null).Location);
    }

    Reply AddUser(Browser b, string account, string password, string again)
    {
        b.Get("admin/user.aspx");
        // Button5 switches the page to the blank add form whose fields the next Post fills.
        b.Post("admin/user.aspx", "Button5", null);
        return b.Post("admin/user.aspx", "TextBox3", account, "TextBox4", password, "TextBox5", again, "TextBox6", "钱七", "TextBox7", "钱老师", "TextBox8", "未授权", "Button6", null);
    }

    // 添加帐号，授权在未授权和教师之间切换，编辑时空密码不改变；0 帐号不能删除
    [Fact]
    public void AccountsAreAddedAuthorisedAndEdited()
    {
        Browser b = Admin();
        // Adding 8005 a second time hits the duplicate check, and 8006 with differing passwords
        // hits the confirmation check, so neither writes a row.
        Assert.Contains("数据更新完成", AddUser(b, "8005", "111111", "111111").Body);
        Assert.Contains("你输入的帐号已经存在", AddUser(b, "8005", "111111", "111111").Body);
        Assert.Contains("你两次输入的密码不相同", AddUser(b, "8006", "111111", "222222").Body);
        string sql = "SELECT 密码,姓名,称呼,类型 FROM usert WHERE 帐号='8005'";
        // The stored 密码 must equal a fixed uppercase hex digest, not the typed password. Single
        // also proves that the refused attempts added nothing.
        Assert.Equal(new[] { "96E79218965EB72C92A549DD5A330112", "钱七", "钱老师", "未授权" }, site.Rows(sql).Single());

        b.Get("admin/user.aspx");
        // Button10 flips 类型 between 未授权 and 教师, so two clicks return it to 未授权.
        b.Post("admin/user.aspx", "Repeater1$ctl02$Button10", null);
        Assert.Equal("教师", site.Rows(sql)[0][3]);
        b.Post("admin/user.aspx", "Repeater1$ctl02$Button10", null);
        Assert.Equal("未授权", site.Rows(sql)[0][3]);

        b.Post("admin/user.aspx", "Repeater1$ctl02$Button11", null);
        // The edit form posts empty password boxes, and the digest must stay unchanged while only
        // 称呼 changes.
        b.Post("admin/user.aspx", "TextBox7", "钱主任", "Button6", null);
        Assert.Equal(new[] { "96E79218965EB72C92A549DD5A330112", "钱七", "钱主任", "未授权" }, site.Rows(sql).Single());

        b.Get("admin/user.aspx");
        // The first listed row is account 0, which the page refuses to delete.
        Assert.Contains("超级管理帐号，不允许操作！", b.Post("admin/user.aspx", "Repeater1$ctl01$Button12", null).Body);
        b.Post("admin/user.aspx", "Repeater1$ctl02$Button12", null);
        Assert.Equal("0", site.Rows("SELECT 帐号 FROM usert").Single()[0]);
    }

    // IP 模式下设置和删除只作用于这一个教室
    [Fact]
    public void ClassroomActionsTouchOnlyThatClassroomByIp()
    {
        site.Sql("INSERT INTO classt VALUES('','10.0.0.1','高一','1班','否'); INSERT INTO classt VALUES('','10.0.0.2','高一','2班','否')");
        Browser b = Admin();
        b.Get("admin/class.aspx");
        b.Post("admin/class.aspx", "Repeater1$ctl02$Button4", null);
        Assert.Equal(new[] { "否", "是" }, site.Rows("SELECT 有效 FROM classt ORDER BY ip").Select(r => r[0]));
        b.Post("admin/class.aspx", "Repeater1$ctl01$Button5", null);
        Assert.Equal("10.0.0.2", site.Rows("SELECT ip FROM classt").Single()[0]);
    }

    // 解决只把这一天这一节的是否解决改为是；已解决的不再处理；登记转到维修登记
    [Fact]
    public void UsageFaultIsSolvedOrSentToRepair()
    {
        // Both rows share 年级, 班级 and 节次 but differ in 日期 and 硬件信息, so solving one must leave the
        // other at 否.
        site.Sql("INSERT INTO usedt(年级,班级,节次,硬件信息,是否解决) VALUES('高一','1班','第1节','投影仪','否');"
            + "INSERT INTO usedt(日期,年级,班级,节次,硬件信息,是否解决) VALUES('2026-12-01 08:00:00','高一','1班','第1节','电脑','否')");
        Browser b = Admin();
        b.Get("admin/used.aspx");
        // Button4 redirects to repair.aspx with s built as 年级|班级|硬件信息. The Location is URL-decoded
        // before the check.
        Assert.Contains("repair.aspx?s=高一|1班|投影仪", HttpUtility.UrlDecode(b.Post("admin/used.aspx", "Repeater1$ctl01$Button4", null).Location));
        b.Get("admin/used.aspx");
        b.Post("admin/used.aspx", "Repeater1$ctl01$Button5", null);
        Assert.Equal(new[] { "否", "是" }, site.Rows("SELECT 是否解决 FROM usedt ORDER BY 日期").Select(r => r[0]));
        // Solving a row whose 是否解决 is already 是 only returns a message.
        Assert.Contains("此条记录不用任何操作！", b.Post("admin/used.aspx", "Repeater1$ctl01$Button5", null).Body);
    }

    // 从使用记载打开时表单已填好；添加维护记录；按硬件搜索
    [Fact]
    public void RepairRecordIsAddedFromPrefilledForm()
    {
        Browser b = Admin();
        // The s parameter prefills the form: 年级 goes into one box and 硬件信息 into another.
        string page = b.Get("admin/repair.aspx?s=高一|1班|投影仪").Body;
        Assert.Contains("value=\"高一\"", page);
        Assert.Contains("value=\"投影仪\"", page);
        // Only the date, person and content are typed; the 年级, 班级 and hardware come from the
        // prefilled boxes.
        b.Post("admin/repair.aspx?s=高一|1班|投影仪", "TextBox4", "2026/12/1", "TextBox7", "张三", "TextBox9", "维修", "Button6", null);
        Assert.Equal(new[] { "2026/12/1", "高一", "1班", "投影仪", "张三", "维修" }, site.Rows("SELECT * FROM repairt").Single());
        b.Get("admin/repair.aspx");
        // A search for part of a hardware name matches, so the filter is a substring match.
        Assert.Contains("有1条记录", b.Post("admin/repair.aspx", "TextBox3", "投影", "Button1", null).Body);
        Assert.Contains("有0条记录", b.Post("admin/repair.aspx", "TextBox3", "电脑", "Button1", null).Body);
    }

    // 添加财产记录，不允许空项；每页 5 条
    [Fact]
    public void PropertyRecordsAreAddedWithoutBlanksAndPagedByFive()
    {
        Browser b = Admin();
        b.Get("admin/costt.aspx");
        Assert.Contains("成功添加记录！", b.Post("admin/costt.aspx", "TextBox2", "2026/12/9", "TextBox3", "投影仪", "TextBox4", "EB-X41", "TextBox5", "2", "TextBox6", "3999", "DropDownList1", "借出", "Button4", null).Body);
        // Only TextBox4 is blanked; the other fields keep what the last response rendered. The
        // page must refuse the post, and the Single below proves no second row was added.
        Assert.Contains("你输入的信息有空值", b.Post("admin/costt.aspx", "TextBox4", "", "Button4", null).Body);
        Assert.Equal(new[] { "2026/12/9", "投影仪", "EB-X41", "2", "3999", "借出" }, site.Rows("SELECT * FROM costt").Single());
        for (int i = 0; i < 5; i++) site.Sql("INSERT INTO costt VALUES('2026/1/1','电脑','x','1','1','新增')");
        // With 6 rows and 5 rows per page, the page count is 6/5 rounded up, which is 2.
        Assert.Contains("有6条记录  共有2页", b.Get("admin/costt.aspx").Body);
        Assert.Contains("有1条记录", b.Post("admin/costt.aspx", "TextBox1", "投影", "Button1", null).Body);
    }

    // 添加公告，修改时读出并更新，删除
    [Fact]
    public void NoticesAreAddedEditedAndDeleted()
    {
        Browser b = Admin();
        b.Get("admin/notice.aspx");
        b.Post("admin/notice.aspx", "Button5", null);
        // 显示对象 holds 年级;班级 groups separated by |, with 0 in place of either part. The HTML content
        // must be stored exactly as posted.
        b.Post("admin/notice.aspx", "TextBox5", "必显", "TextBox6", "2026/12/31", "TextBox9", "期末", "TextBox7", "0;0|高一;1班", "TextBox8", "<p>请<b>关闭</b>投影仪</p>", "Button6", null);
        string sql = "SELECT id,公告类型,有效日期,显示标题,显示对象,显示内容 FROM noticet";
        Assert.Equal(new[] { "1", "必显", "2026/12/31", "期末", "0;0|高一;1班", "<p>请<b>关闭</b>投影仪</p>" }, site.Rows(sql).Single());

        b.Post("admin/notice.aspx", "Button4", null);
        // Button4 returns to the list, and Button7 on its first row opens the edit form filled
        // with the stored 显示对象.
        Assert.Contains("value=\"0;0|高一;1班\"", b.Post("admin/notice.aspx", "Repeater1$ctl01$Button7", null).Body);
        b.Post("admin/notice.aspx", "TextBox7", "高二;0", "Button6", null);
        Assert.Equal("高二;0", site.Rows(sql).Single()[4]);

        b.Post("admin/notice.aspx", "Button4", null);
        // Button8 on the first listed notice deletes it, which leaves noticet empty.
        b.Post("admin/notice.aspx", "Repeater1$ctl01$Button8", null);
        Assert.Empty(site.Rows(sql));
    }
}
