/*
 * Shares the "site" collection fixture, so its first reply and the licence file on disk are seen
 * by other tests too.
 */
using System.IO;
using Xunit;

[Collection("site")]
public class StartTests
{
    Site site;

    public StartTests(Site site)
    {
        this.site = site;
    }

    // 没有授权文件时第一次访问转到 error.html；改动过的授权文件在新会话重新加载时同样被拒绝；已加载时新会话得到 exitpw
    [Fact]
    public void MissingOrTamperedLicenceEndsAtErrorPage()
    {
        Assert.Equal(302, site.First.Status);
        Assert.StartsWith("/error.html?t=授权文件错误", site.First.Location);

        site.Fresh("I");
        Assert.Contains(new Browser(site).Get("Default.aspx").Cookies, c => c.StartsWith("exitpw=123"));
        // The third line encodes a different school name from the first, so the licence file no
        // longer agrees with itself.
        string[] lines = { "测试中学", "MTIz", Site.Enc("别的学校"), "a", "a", "a", "a", "a", "SQ==", "x" };
        File.WriteAllLines(Path.Combine(site.Dir, "authorize.yes"), lines);
        // Clearing application state makes the next session reload the rewritten file.
        site.Host.SetApplication(new System.Collections.Generic.Dictionary<string, string>());
        Reply r = new Browser(site).Get("Default.aspx");
        Assert.Equal(302, r.Status);
        Assert.StartsWith("/error.html?t=授权文件错误", r.Location);
        site.Fresh("I");
    }
}
