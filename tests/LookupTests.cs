/*
 * Checks the small lookup pages that answer a query parameter n with a bare text body, compared
 * exactly. The checks cover whether a lesson is already recorded today, whether an account is
 * taken, a teacher's title, and how all three refuse keyword text.
 */
using Xunit;

[Collection("site")]
public class LookupTests
{
    Site site;

    public LookupTests(Site site)
    {
        this.site = site;
        site.Fresh("I");
    }

    // 今天这个班级这一节是否已经登记
    [Fact]
    public void CheckLoginAnswersWhetherTodaysLessonIsRecorded()
    {
        site.Sql("INSERT INTO usedt(使用类型,年级,班级,节次,使用人,登录人,硬件信息,是否解决) VALUES('多媒体','高一','1班','第1节','李老师','8001','无硬件问题','是');"
            + "INSERT INTO usedt VALUES('2000-01-01 08:00:00','多媒体','高一','1班','第2节','李老师','8001','无硬件问题','是')");
        Browser b = new Browser(site);
        Assert.Equal("登录完成", b.Get("inc/checklogin.aspx?n=高一|1班|第1节").Body);
        Assert.Equal("登录未完成高一|1班|第2节", b.Get("inc/checklogin.aspx?n=高一|1班|第2节").Body);
        // %26 arrives as &, and the echoed text comes back HTML-encoded as &amp;.
        Assert.Equal("登录未完成高一|1&amp;2班|第2节", b.Get("inc/checklogin.aspx?n=高一|1%262班|第2节").Body);
        // Fewer than three |-separated parts is refused just like a missing n.
        Assert.Equal("该信息为空或存在攻击代码，请更改！", b.Get("inc/checklogin.aspx?n=高一|1班").Body);
        Assert.Equal("该信息为空或存在攻击代码，请更改！", b.Get("inc/checklogin.aspx").Body);
    }

    // 帐号是否已被注册
    [Fact]
    public void CheckUserAnswersWhetherAccountIsTaken()
    {
        Browser b = new Browser(site);
        Assert.Equal("该帐号已经被注册，请另选其他空的帐号！", b.Get("inc/checkuser.aspx?n=0").Body);
        Assert.Equal("该帐号可以使用！", b.Get("inc/checkuser.aspx?n=123456").Body);
        Assert.Equal("该帐号为空或存在攻击代码，请更改！", b.Get("inc/checkuser.aspx?n=").Body);
    }

    // 教师或管理员的称呼，其他为未注册
    [Fact]
    public void GetTeacherGivesTitleOfTeachersAndAdministrators()
    {
        site.Sql("INSERT INTO usert VALUES('8001','x','李四','李老师','教师'); INSERT INTO usert VALUES('8009','x','赵六','赵老师','未授权')");
        Browser b = new Browser(site);
        Assert.Equal("李老师", b.Get("inc/getteacher.aspx?n=8001").Body);
        Assert.Equal("管理员", b.Get("inc/getteacher.aspx?n=0").Body);
        // A 未授权 account answers 未注册, the same as an account that does not exist.
        Assert.Equal("未注册", b.Get("inc/getteacher.aspx?n=8009").Body);
        Assert.Equal("未注册", b.Get("inc/getteacher.aspx?n=7777").Body);
    }

    // checkSQL：检查输入的页面拒绝攻击代码
    [Fact]
    public void PagesRefuseSqlAttackText()
    {
        Browser b = new Browser(site);
        Assert.Equal("该帐号为空或存在攻击代码，请更改！", b.Get("inc/checkuser.aspx?n=1;DROP TABLE usert").Body);
        Assert.Equal("该信息为空或存在攻击代码，请更改！", b.Get("inc/checklogin.aspx?n=高一|1班|1;Exec xp_cmdshell").Body);
        b.Get("inc/main3.aspx");
        Assert.Contains("提交空的内容不允许为空或非法字符", b.Post("inc/main3.aspx", "TextBox5", "8004", "TextBox6", "1", "TextBox7", "王/*", "TextBox8", "x", "Button2", null).Body);
        Assert.Single(site.Rows("SELECT * FROM usert"));
    }
}
