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

    // J7：帐号是否已被注册，读数据库
    [Fact]
    public void CheckUserReadsAccounts()
    {
        Browser b = new Browser(site);
        Assert.Equal("该帐号已经被注册，请另选其他空的帐号！", b.Get("inc/checkuser.aspx?n=0").Body);
        Assert.Equal("该帐号可以使用！", b.Get("inc/checkuser.aspx?n=123456").Body);
        Assert.Equal("该帐号为空或存在攻击代码，请更改！", b.Get("inc/checkuser.aspx?n=").Body);
    }
}
