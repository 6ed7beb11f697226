/*
 * Handles application and session lifecycle events. At start it reads authorize.yes and accepts it
 * only if it has exactly ten lines, the first equals change.getstr of the third, and none is
 * empty; lines one to nine then go into Application state with a fixed version. Otherwise the
 * request is redirected to an error page. Each session gets default values and either triggers
 * change.initApplication or receives an exitpw cookie.
 */
#pragma warning disable 1591

namespace ASP {
    public class global_asax : System.Web.HttpApplication {
        
        private void Application_Start(object sender, System.EventArgs e) {
            System.Collections.Generic.List<string> strs = change.readFile(System.Web.HttpContext.Current.Server.MapPath("authorize.yes"));
            System.Boolean flag = true;
            // The count test runs first, so the short-circuiting && indexes strs[0] and strs[2]
            // only when all ten lines exist.
            if (strs.Count == 10 && strs[0].Equals(change.getstr(strs[2]))) {
                foreach (string str in strs) {
                    if (System.String.IsNullOrEmpty(str)) {
                        flag = false;
                        break;
                    }
                }
            } else {
                flag = false;
            }
            if (flag == true) {
                // The lock keeps concurrent requests from seeing only some of the ten values
                // written.
                System.Web.HttpContext.Current.Application.Lock();
                System.Web.HttpContext.Current.Application["exitpw"] = strs[1];
                System.Web.HttpContext.Current.Application["company"] = strs[2];
                System.Web.HttpContext.Current.Application["class1"] = strs[3];
                System.Web.HttpContext.Current.Application["class2"] = strs[4];
                System.Web.HttpContext.Current.Application["usertime"] = strs[5];
                System.Web.HttpContext.Current.Application["lesson"] = strs[6];
                System.Web.HttpContext.Current.Application["repair"] = strs[7];
                System.Web.HttpContext.Current.Application["classid"] = strs[8];
                System.Web.HttpContext.Current.Application["power"] = strs[9];
                System.Web.HttpContext.Current.Application["version"] = "V1.0";
                System.Web.HttpContext.Current.Application.UnLock();
            }
            // Clearing the list leaves Application state intact, since the strings were already
            // stored.
            strs.Clear();
            if (flag == false) {
                System.Web.HttpContext.Current.Response.Redirect("/error.html?t=授权文件错误！请保持网站文件的完整性，不要随意修改源程序！");
            }
        }
        
        private void Application_End(object sender, System.EventArgs e) {
            change.closeApplication();
        }
        
        private void Application_Error(object sender, System.EventArgs e) {
        }
        
        private void Session_Start(object sender, System.EventArgs e) {
            // Session.Timeout is in minutes, so 240 gives four hours of idle time.
            System.Web.HttpContext.Current.Session.Timeout = 240;
            System.Web.HttpContext.Current.Session["manager"] = "0";
            System.Web.HttpContext.Current.Session["myip"] = "";
            System.Web.HttpContext.Current.Session["mymac"] = "";
            System.Web.HttpContext.Current.Session["myclass1"] = "";
            System.Web.HttpContext.Current.Session["myclass2"] = "";
            System.Web.HttpContext.Current.Session["page"] = "0";
            // exitpw is null when the check at start failed, since only a passing check sets it in
            // this handler.
            if ((System.Web.HttpContext.Current.Application["exitpw"] == null)) {
                change.initApplication();
            } else {
                System.Web.HttpContext.Current.Response.Cookies["exitpw"].Value = change.getstr(System.Web.HttpContext.Current.Application["exitpw"].ToString());
            }
        }
        
        private void Session_End(object sender, System.EventArgs e) {
            change.closeSession();
        }
    }
}
#pragma warning restore 1591
