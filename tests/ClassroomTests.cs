using System.Linq;
using Xunit;

[Collection("site")]
public class ClassroomTests
{
    Site site;

    public ClassroomTests(Site site)
    {
        this.site = site;
        site.Fresh("I");
        site.Sql("INSERT INTO classt VALUES('AA-BB','10.1.1.5','高一','1班','是'); INSERT INTO classt VALUES('CC-DD','10.1.1.6','高二','2班','否');"
            + "INSERT INTO usert VALUES('8001','x','李四','李老师','教师'); INSERT INTO usert VALUES('8009','x','赵六','赵老师','未授权')");
    }

    Browser Classroom(string cookie)
    {
        // Loading Default.aspx first lets the site find the classroom and keep its 年级 and 班级 in
        // the session, and the Browser's cookie then carries that session.
        Browser b = new Browser(site, cookie);
        b.Get("Default.aspx");
        return b;
    }

    // 按 IP 或 MAC 找到已审核的教室并记住年级班级；未知或未审核的教室转到登记页面；Browser 显示浏览器
    [Fact]
    public void HomePageFindsApprovedClassroomByIpOrMac()
    {
        Browser b = new Browser(site, "clientIP=10.1.1.5");
        Reply r = b.Get("Default.aspx");
        Assert.Contains("<title>\r\n\t测试中学多媒体教室管理系统 V1.0", r.Body);
        // An approved classroom's home page lacks the gom(3) call that unapproved and unknown
        // classrooms get.
        Assert.DoesNotContain(">gom(3);</script>", r.Body);
        Assert.Contains("value=\"高一\"", b.Get("inc/main2.aspx").Body);
        b.Get("Default.aspx");
        // Posting __EVENTTARGET fires LinkButton1 as a postback, and the reply redirects to an
        // error page naming the browser.
        Assert.Contains("error.html?t=你的浏览器为：", b.Post("Default.aspx", "__EVENTTARGET", "LinkButton1").Location);

        Assert.Contains(">gom(3);</script>", new Browser(site, "clientIP=10.1.1.6").Get("Default.aspx").Body);
        Assert.Contains(">gom(3);</script>", new Browser(site, "clientIP=10.9.9.9").Get("Default.aspx").Body);

        site.Fresh("M");
        site.Sql("INSERT INTO classt VALUES('AA-BB','','高一','1班','是')");
        // In MAC mode the seeded row has an empty ip, so only the MAC cookie finds it, and the IP
        // cookie below does not.
        Assert.DoesNotContain(">gom(3);</script>", new Browser(site, "clientMAC=AA-BB").Get("Default.aspx").Body);
        Assert.Contains(">gom(3);</script>", new Browser(site, "clientIP=10.1.1.5").Get("Default.aspx").Body);
    }

    // 我的年级班级有效期内的必显公告优先，其次随机公告，都没有时提示
    [Fact]
    public void NoticeShowsMyValidMustShowNoticeFirst()
    {
        Browser b = Classroom("clientIP=10.1.1.5");
        Assert.Contains("vho.innerHTML='没有可显示的内容！'", b.Get("inc/main1.aspx").Body);
        // A 随机 notice shows even though its date has passed, as long as no 必显 notice applies.
        site.Sql("INSERT INTO noticet(公告类型,有效日期,显示标题,显示对象,显示内容) VALUES('随机','2000/1/1','t','0;0','随机内容')");
        Assert.Contains("vho.innerHTML='随机内容'", b.Get("inc/main1.aspx").Body);
        // Of the three 必显 notices, the first has expired, the second targets 高二 and 高一 2班, and
        // only the third matches, through 0;1班 meaning 1班 of any 年级.
        site.Sql("INSERT INTO noticet(公告类型,有效日期,显示标题,显示对象,显示内容) VALUES('必显','2000/1/1','t','0;0','过期的');"
            + "INSERT INTO noticet(公告类型,有效日期,显示标题,显示对象,显示内容) VALUES('必显','2099/1/1','t','高二;0|高一;2班','别班的');"
            + "INSERT INTO noticet(公告类型,有效日期,显示标题,显示对象,显示内容) VALUES('必显','2099/1/1','t','高二;0|0;1班','<b>我的</b>''公告''')");
        Assert.Contains("vho.innerHTML='\\u003cb\\u003e我的\\u003c/b\\u003e\\u0027公告\\u0027'", b.Get("inc/main1.aspx").Body);
    }

    Reply Register(Browser b, string lesson, string account, string teacher, string fault)
    {
        b.Get("inc/main2.aspx");
        // TextBox7 carries the hardware fault; an empty fault is stored as 无硬件问题 with 是否解决 set to
        // 是.
        return b.Post("inc/main2.aspx", "TextBox3", lesson, "TextBox4", account, "TextBox5", teacher, "TextBox6", "多媒体", "TextBox7", fault, "Button1", null);
    }

    // 使用登记写入 usedt，同一节次当天只写一次；空白、未注册的教师和未登记的教室被拒绝
    [Fact]
    public void UsageRegistrationWritesOneRowPerLessonAndDay()
    {
        Browser b = Classroom("clientIP=10.1.1.5");
        Assert.Contains("登录完成", Register(b, "第1节", "8001", "李老师", "投影仪").Body);
        // A second registration for the same lesson on the same day adds no row, so row 0 keeps
        // the first one's fault.
        Register(b, "第1节", "8001", "李老师", "");
        Register(b, "第2节", "8001", "李老师", "");
        string sql = "SELECT 使用类型,年级,班级,节次,使用人,登录人,硬件信息,是否解决 FROM usedt ORDER BY 节次";
        Assert.Equal(new[] { "多媒体", "高一", "1班", "第1节", "李老师", "8001", "投影仪", "否" }, site.Rows(sql)[0]);
        Assert.Equal(new[] { "多媒体", "高一", "1班", "第2节", "李老师", "8001", "无硬件问题", "是" }, site.Rows(sql)[1]);
        Assert.Equal(2, site.Rows(sql).Count);

        // 8009 is 未授权, so it is refused like an unregistered account.
        Assert.Contains("你的帐号没有注册成功无法进行登记操作", Register(b, "第3节", "8009", "未注册", "").Body);
        Assert.Contains("你输入的信息有空缺或存在攻击性行为", Register(b, "", "8001", "李老师", "").Body);
        // An unapproved classroom gets the form with its inputs disabled and a notice, and the row
        // count stays at 2.
        Reply r = Classroom("clientIP=10.1.1.6").Get("inc/main2.aspx");
        Assert.Contains("你的教室还没有登记", r.Body);
        Assert.Contains("disabled=\"disabled\"", r.Body);
        Assert.Equal(2, site.Rows(sql).Count);
    }

    // 班级登记写入 classt（有效 否）；同一 IP（I）或 MAC（M）不能再登记
    [Fact]
    public void ClassroomRegistersOncePerIpOrMac()
    {
        Browser b = Classroom("clientIP=10.2.2.2");
        b.Get("inc/main3.aspx");
        Assert.Contains("注册完成", b.Post("inc/main3.aspx", "TextBox3", "高一", "TextBox4", "2班", "Button1", null).Body);
        // A new classroom is stored with an empty mac and 有效 set to 否, waiting for the admin.
        Assert.Equal(new[] { "", "10.2.2.2", "高一", "2班", "否" }, site.Rows("SELECT * FROM classt WHERE ip='10.2.2.2'").Single());
        // A new Browser with the same IP gets a new session, so the refusal comes from the stored
        // IP and not from session state.
        b = Classroom("clientIP=10.2.2.2");
        b.Get("inc/main3.aspx");
        Assert.Contains("该班级已经注册过了", b.Post("inc/main3.aspx", "TextBox3", "高二", "TextBox4", "1班", "Button1", null).Body);

        site.Fresh("M");
        site.Sql("INSERT INTO classt VALUES('EE-FF','10.3.3.3','高一','1班','否')");
        b = Classroom("clientMAC=EE-FF");
        b.Get("inc/main3.aspx");
        // In MAC mode the stored MAC alone blocks the second sign-up, whatever 年级 and 班级 are
        // posted.
        Assert.Contains("该班级已经注册过了", b.Post("inc/main3.aspx", "TextBox3", "高二", "TextBox4", "1班", "Button1", null).Body);
        b = Classroom("clientMAC=EE-00");
        b.Get("inc/main3.aspx");
        Assert.Contains("注册完成", b.Post("inc/main3.aspx", "TextBox3", "高二", "TextBox4", "1班", "Button1", null).Body);
        Assert.Equal(2, site.Rows("SELECT * FROM classt").Count);
    }

    Reply Teacher(string account, string name, string password = "654321")
    {
        Browser b = Classroom("clientIP=10.1.1.5");
        b.Get("inc/main3.aspx");
        // Button2 submits the teacher form; the password defaults to "654321" unless the test
        // passes another.
        return b.Post("inc/main3.aspx", "TextBox5", account, "TextBox6", password, "TextBox7", name, "TextBox8", "王老师", "Button2", null);
    }

    // 教师登记写入 usert（MD5 密码，未授权）；帐号已存在或有空白时拒绝
    [Fact]
    public void TeacherRegistersWithMd5PasswordAsUnauthorised()
    {
        Assert.Contains("注册完成", Teacher("8002", "王五").Body);
        // The password column must hold a fixed uppercase hex digest, and the new account starts
        // as 未授权.
        Assert.Equal(new[] { "8002", "C33367701511B4F6020EC61DED352059", "王五", "王老师", "未授权" }, site.Rows("SELECT * FROM usert WHERE 帐号='8002'").Single());
        Assert.Contains("你选择的帐号已经存在", Teacher("8002", "王五").Body);
        Assert.Contains("提交空的内容不允许为空或非法字符", Teacher("8003", "").Body);
        // An empty password is refused just like an empty name, and the check below confirms that
        // neither attempt stored a row.
        Assert.Contains("提交空的内容不允许为空或非法字符", Teacher("8003", "王五", "").Body);
        Assert.Empty(site.Rows("SELECT * FROM usert WHERE 帐号='8003'"));
    }
}
