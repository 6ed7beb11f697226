/*
 * Loads the licence file authorize.yes into Application state, resets Application and Session
 * values, turns Base64 text back into UTF-8 strings, hashes with MD5, and sends non-administrators
 * to the admin login page. initApplication reads the file through readFile, checks it with getstr,
 * and copies its lines into Application under fixed keys. The stored values stay encoded and are
 * turned back into text later through getstr. initSession sets manager to "0", and ismanager lets
 * a request through only when that value is 管理员.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Security;

/// <summary>
/// 授权文件、字符串编码、Application 和 Session 的公共方法
/// </summary>
public static class change
{
    //读取文件的所有行，文件不存在时没有任何行
    public static List<string> readFile(string path)
    {
        List<string> strs = new List<string>();
        if (File.Exists(path))
        {
            strs.AddRange(File.ReadAllLines(path, Encoding.UTF8));
        }
        return strs;
    }

    //解码授权文件和 Application 中保存的字符串（UTF-8 的 Base64），不是 Base64 时为空
    public static string getstr(string str)
    {
        try
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(str));
        }
        catch (FormatException)
        {
            return "";
        }
    }

    //MD5 加密，32 位大写十六进制
    public static string MD5Encrypt(string str)
    {
        return FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5");
    }

    //重新读取授权文件到 Application，与 Application_Start 相同
    public static void initApplication()
    {
        HttpContext context = HttpContext.Current;
        if (context == null)
        {
            return;
        }
        List<string> strs = readFile(context.Server.MapPath("~/authorize.yes"));
        if (strs.Count == 10 && strs[0].Equals(getstr(strs[2])) && !strs.Exists(string.IsNullOrEmpty))
        {
            string[] keys = { "exitpw", "company", "class1", "class2", "usertime", "lesson", "repair", "classid", "power" };
            context.Application.Lock();
            for (int i = 0; i < keys.Length; i++)
            {
                context.Application[keys[i]] = strs[i + 1];
            }
            context.Application["version"] = "V1.0";
            context.Application.UnLock();
        }
        else
        {
            context.Response.Redirect("/error.html?t=授权文件错误！请保持网站文件的完整性，不要随意修改源程序！");
        }
    }

    //清空 Application
    public static void closeApplication()
    {
        if (HttpContext.Current != null)
        {
            HttpContext.Current.Application.Clear();
        }
    }

    //Session 的默认值，与 Session_Start 相同
    public static void initSession()
    {
        HttpContext context = HttpContext.Current;
        if (context == null || context.Session == null)
        {
            return;
        }
        // Session.Timeout is in minutes, so a session lasts 4 idle hours.
        context.Session.Timeout = 240;
        context.Session["manager"] = "0";
        context.Session["myip"] = "";
        context.Session["mymac"] = "";
        context.Session["myclass1"] = "";
        context.Session["myclass2"] = "";
        context.Session["page"] = "0";
    }

    //清空 Session
    public static void closeSession()
    {
        if (HttpContext.Current != null && HttpContext.Current.Session != null)
        {
            HttpContext.Current.Session.Clear();
        }
    }

    //不是管理员的转到后台登录页面
    public static void ismanager()
    {
        HttpContext context = HttpContext.Current;
        if (context.Session["manager"] == null || !context.Session["manager"].ToString().Equals("管理员"))
        {
            // With its default, Response.Redirect ends the request, so the rest of the calling
            // page does not run.
            context.Response.Redirect("~/admin/Default.aspx");
        }
    }
}
