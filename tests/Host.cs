// 在网站自己的 AppDomain 里处理请求（ApplicationHost），测试程序集先复制到网站的 bin。
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

/// <summary>
/// Marked Serializable because the reply is copied out of the site's AppDomain into the test
/// domain.
/// </summary>
[Serializable]
public class Reply
{
    public int Status;
    public string Location = "";
    public List<string> Cookies = new List<string>();
    public string Body = "";
}

/// <summary>
/// Created inside the site's AppDomain by ApplicationHost; tests call it through a remoting proxy.
/// </summary>
public class Host : MarshalByRefObject
{
    public override object InitializeLifetimeService()
    {
        // A null lease keeps the proxy alive for the whole test run instead of letting it expire.
        return null;
    }

    public Reply Process(string verb, string url, string cookie, string body)
    {
        Worker w = new Worker(verb, url, cookie, body);
        HttpRuntime.ProcessRequest(w);
        // ProcessRequest can finish on another thread, so the reply is read only after
        // EndOfRequest sets Done or 30000 ms pass. After a timeout, the body holds whatever was
        // written so far.
        w.Done.WaitOne(30000);
        w.Reply.Body = Encoding.UTF8.GetString(w.Output.ToArray());
        return w.Reply;
    }

    // 有效授权文件会放进 Application 的值
    public void SetApplication(Dictionary<string, string> values)
    {
        // The throwaway context exists only to reach the application-wide state object; filling it
        // here changes what later requests read from Application.
        HttpApplicationState app = new HttpContext(new SimpleWorkerRequest("", "", TextWriter.Null)).Application;
        app.Clear();
        foreach (KeyValuePair<string, string> kv in values)
        {
            app[kv.Key] = kv.Value;
        }
    }

    /// <summary>
    /// A request fed from the arguments rather than a network connection, collecting status,
    /// headers and body into Reply and Output.
    /// </summary>
    class Worker : SimpleWorkerRequest
    {
        string verb, path, query, cookie;
        byte[] body;
        public Reply Reply = new Reply();
        public MemoryStream Output = new MemoryStream();
        public ManualResetEvent Done = new ManualResetEvent(false);

        public Worker(string verb, string url, string cookie, string body)
            : base(url.Split('?')[0], url.Contains("?") ? url.Substring(url.IndexOf('?') + 1) : "", TextWriter.Null)
        {
            this.verb = verb;
            path = "/" + url.Split('?')[0];
            query = url.Contains("?") ? url.Substring(url.IndexOf('?') + 1) : "";
            this.cookie = cookie;
            // A GET passes a null body, which becomes an empty array so the length headers read 0.
            this.body = Encoding.UTF8.GetBytes(body ?? "");
        }

        public override string GetUriPath() { return path; }
        public override string GetFilePath() { return path; }
        public override string GetPathInfo() { return ""; }
        public override string GetRawUrl() { return query == "" ? path : path + "?" + query; }
        public override string GetHttpVerbName() { return verb; }
        public override byte[] GetPreloadedEntityBody() { return body; }
        /// <summary>
        /// The whole body is handed over as preloaded, so ReadEntityBody has nothing left to
        /// return.
        /// </summary>
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetTotalEntityBodyLength() { return body.Length; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override string GetKnownRequestHeader(int index)
        {
            switch (index)
            {
                case HeaderCookie: return cookie;
                // POST bodies are declared as URL-encoded forms, matching what Browser.Post
                // builds, so ASP.NET fills Request.Form from them.
                case HeaderContentType: return verb == "POST" ? "application/x-www-form-urlencoded" : null;
                case HeaderContentLength: return verb == "POST" ? body.Length.ToString() : null;
                // Gives the site's browser detection a fixed value.
                case HeaderUserAgent: return "Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0 Safari/537.36";
            }
            return base.GetKnownRequestHeader(index);
        }

        public override void SendStatus(int statusCode, string statusDescription) { Reply.Status = statusCode; }

        public override void SendKnownResponseHeader(int index, string value)
        {
            // Location and Set-Cookie are captured whether the runtime sends them as known or as
            // unknown headers.
            if (index == HeaderLocation) Reply.Location = value;
            if (index == HeaderSetCookie) Reply.Cookies.Add(value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (name.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase)) Reply.Cookies.Add(value);
            if (name.Equals("Location", StringComparison.OrdinalIgnoreCase)) Reply.Location = value;
        }

        public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
        public override void EndOfRequest() { Done.Set(); }
    }
}
