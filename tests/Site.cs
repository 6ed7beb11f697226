// 测试用的网站：out/site 复制到 out/testsite，新数据库来自 schema.sql，
// 第一个请求时没有授权文件；之后直接放入有效授权文件会加载的 Application 值（与 getstr 的编码一致）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using Mono.Data.Sqlite;
using Xunit;

/// <summary>
/// Every class tagged "site" shares one Site instance, and xUnit does not run those classes in
/// parallel, so they never reset the same files at once.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

public class Site
{
    public string Dir;
    public Host Host;
    public Reply First;

    public Site()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "WebSite.csproj"))) root = Path.GetDirectoryName(root);
        Dir = Path.Combine(root, "out", "testsite");
        // The previous copy is removed so that no stale database, licence or register file
        // survives into this run.
        if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
        foreach (string f in Directory.GetFiles(Path.Combine(root, "out", "site"), "*", SearchOption.AllDirectories))
        {
            // Keeps each file's path relative to out/site, so the folder layout is copied as is.
            string to = Dir + f.Substring(Path.Combine(root, "out", "site").Length);
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        string me = typeof(Site).Assembly.Location;
        // The site's AppDomain loads Host from its own bin, so the test assembly must be there
        // before CreateApplicationHost.
        File.Copy(me, Path.Combine(Dir, "bin", Path.GetFileName(me)));
        // Host is still null at this point, so only the database and licence file are reset. The
        // first request below therefore runs without authorize.yes, and its reply is kept in
        // First.
        Fresh("I");
        Host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Dir);
        First = Host.Process("GET", "Default.aspx", null, null);
    }

    public static string Enc(string s)
    {
        // Produces the same UTF-8 Base64 that getstr reverses; for example, getstr(Enc("123"))
        // gives "123".
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
    }

    // 新的数据库，没有 authorize.yes，Application 中是授权后的值
    public void Fresh(string classid)
    {
        string db = Path.Combine(Dir, "App_Data", "data.db");
        File.Delete(db);
        File.Delete(Path.Combine(Dir, "authorize.yes"));
        // The whole schema script goes through Sql as a single command string.
        Sql(File.ReadAllText(Path.Combine(Dir, "App_Data", "schema.sql")));
        if (Host != null)
        {
            // Sets the same keys that initApplication copies from a valid licence, plus version.
            // power is the only one left unencoded, and classid carries the "I" or "M" mode.
            Host.SetApplication(new Dictionary<string, string> {
                { "exitpw", Enc("123") }, { "company", Enc("测试中学") }, { "class1", Enc("高一|高二") },
                { "class2", Enc("1班|2班") }, { "usertime", Enc("第1节|第2节") }, { "lesson", Enc("多媒体|录播") },
                { "repair", Enc("投影仪|电脑") }, { "classid", Enc(classid) }, { "power", "TEST" }, { "version", "V1.0" } });
        }
    }

    public List<string[]> Rows(string sql)
    {
        List<string[]> rows = new List<string[]>();
        // Opens a new connection for each call, and every column value comes back as a string.
        using (SqliteConnection c = new SqliteConnection("Data Source=" + Path.Combine(Dir, "App_Data", "data.db")))
        {
            c.Open();
            SqliteDataReader r = new SqliteCommand(sql, c).ExecuteReader();
            while (r.Read())
            {
                rows.Add(Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r[i])).ToArray());
            }
            r.Close();
        }
        return rows;
    }

    public void Sql(string sql)
    {
        // Runs the statements through Rows and discards any rows; the tests pass several
        // statements separated by ';' in one string.
        Rows(sql);
    }
}

// 像浏览器一样保存 Cookie，提交上一页的表单
public class Browser
{
    Site site;
    /// <summary>
    /// Holds one value per cookie name, and a later Set-Cookie for the same name replaces the
    /// earlier value.
    /// </summary>
    Dictionary<string, string> cookies = new Dictionary<string, string>();
    public Reply Last;

    public Browser(Site site, params string[] cookies)
    {
        this.site = site;
        foreach (string c in cookies) Keep(c);
    }

    void Keep(string setCookie)
    {
        // Keeps only the part before the first ';' and splits it at the first '='. For example,
        // "a=b=c; path=/" stores name a with value b=c.
        string nv = setCookie.Split(';')[0];
        cookies[nv.Split('=')[0].Trim()] = nv.Substring(nv.IndexOf('=') + 1);
    }

    public Reply Get(string url)
    {
        return Send("GET", url, null);
    }

    Reply Send(string verb, string url, string body)
    {
        // Cookies are sent as one header, "name=value" pairs joined by "; ".
        Last = site.Host.Process(verb, url, string.Join("; ", cookies.Select(kv => kv.Key + "=" + kv.Value)), body);
        foreach (string c in Last.Cookies) Keep(c);
        return Last;
    }

    // fields 成对给出：字段名（或其结尾）和值；按钮的值为 null 时用页面上的值
    public Reply Post(string url, params string[] fields)
    {
        string html = Last.Body;
        List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
        List<string> buttons = new List<string>();
        // Submit inputs are set aside and sent only when named in fields, so each post clicks at
        // most one button; other inputs go in with their value or "".
        foreach (Match m in Regex.Matches(html, "<input[^>]*>"))
        {
            string name = Attr(m.Value, "name"), type = Attr(m.Value, "type");
            if (name == null) continue;
            if (type == "submit") buttons.Add(name);
            else form.Add(new KeyValuePair<string, string>(name, Attr(m.Value, "value") ?? ""));
        }
        foreach (Match m in Regex.Matches(html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            form.Add(new KeyValuePair<string, string>(HttpUtility.HtmlDecode(m.Groups[1].Value), HttpUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'))));
        foreach (Match m in Regex.Matches(html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            Match o = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            // A select sends its selected option, or else the first option that has a value.
            if (!o.Success) o = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
            form.Add(new KeyValuePair<string, string>(HttpUtility.HtmlDecode(m.Groups[1].Value), HttpUtility.HtmlDecode(o.Groups[1].Value)));
        }
        for (int i = 0; i < fields.Length; i += 2)
        {
            string key = fields[i];
            // A key matches a field's full name or its ending after '$'. For example, "TextBox3"
            // matches "x$TextBox3".
            Func<string, bool> named = n => n == key || n.EndsWith("$" + key);
            if (buttons.Any(named))
            {
                string b = buttons.First(named);
                Match m = Regex.Matches(html, "<input[^>]*>").Cast<Match>().First(x => Attr(x.Value, "name") == b);
                // A null value sends the button's rendered value attribute, as a real click would.
                form.Add(new KeyValuePair<string, string>(b, fields[i + 1] ?? Attr(m.Value, "value")));
                continue;
            }
            int at = form.FindIndex(kv => named(kv.Key));
            // A key not found on the page is appended as a new field, as with __EVENTTARGET.
            if (at < 0) form.Add(new KeyValuePair<string, string>(key, fields[i + 1]));
            else form[at] = new KeyValuePair<string, string>(form[at].Key, fields[i + 1]);
        }
        // Keys and values are URL-encoded to match the form content type that Host declares for
        // POST.
        return Send("POST", url, string.Join("&", form.Select(kv => HttpUtility.UrlEncode(kv.Key) + "=" + HttpUtility.UrlEncode(kv.Value))));
    }

    static string Attr(string tag, string name)
    {
        // Only double-quoted attributes preceded by whitespace are found; a missing attribute
        // gives null.
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
    }
}
