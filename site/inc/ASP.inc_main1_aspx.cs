/*
 * Builds the control tree for the page at ~/inc/main1.aspx. FrameworkInitialize calls the tree
 * builder, which adds parts in this order: the doctype and opening html tag as literal text, then
 * a head holding a meta tag, an empty title and a stylesheet link, then a form with a one-cell
 * table whose cell has the id viewHtml, and finally the closing tags. The first constructor call
 * stores the page's file dependencies in static fields. FrameworkInitialize attaches those
 * dependencies to each instance, so it relies on the constructor having run first. Request
 * processing is passed straight to the base class.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class inc_main1_aspx : global::inc_main1, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set only after __fileDependencies has been filled, so later instances reuse the same
        /// wrapped array instead of building it again.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public inc_main1_aspx() {
            this.@AppRelativeVirtualPath = "~/inc/main1.aspx";
            // Only the first instance wraps the two dependency paths, which are the markup file
            // and its code file.
            if ((global::ASP.inc_main1_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string [2];
                dependencies[0] = "~/inc/main1.aspx";
                dependencies[1] = "~/inc/main1.aspx.cs";
                global::ASP.inc_main1_aspx.@__fileDependencies = this.@GetWrappedFileDependencies(dependencies);
                global::ASP.inc_main1_aspx.@__initialized = true;
            }
            // This line runs on every construction, not only the first one. ScriptTimeout is
            // measured in seconds.
            this.@Server.@ScriptTimeout = 30000000;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Attributes["http-equiv"] = "Content-Type";
            @__ctrl.@Content = "text/html; charset=utf-8";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The string "head" is passed to the constructor as the element's tag name.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Children render in the order they are added, so the meta tag comes first, then the
            // title, then the literal link to myform.css.
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <link href=\"myform.css\" rel=\"stylesheet\" type=\"text/css\" />\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            // The form is stored in the inherited form1 field before its children are added, so
            // code in the base class can reach it through that field.
            this.@form1 = @__ctrl;
            @__ctrl.@ID = "form1";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div>\r\n        <table border=\"1\" class=\"build\">\r\n            <tr>\r\n                <t" +
                        "d id=\"viewHtml\">\r\n                </td>\r\n            </tr>\r\n        </table>\r" +
                        "\n    </div>\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.inc_main1_aspx @__ctrl) {
            // Culture is set up before any child control is created, so every control is built
            // under the request's culture.
            this.@InitializeCulture();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void @FrameworkInitialize() {
            base.@FrameworkInitialize();
            // Offset 0 points the page at the start of the shared string resource.
            this.@SetStringResourcePointer(global::ASP.inc_main1_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // This must run after the constructor, because __fileDependencies is filled there and
            // is null until then.
            this.@AddWrappedFileDependencies(global::ASP.inc_main1_aspx.@__fileDependencies);
            // Turns on request validation, so the request's input collections are checked when
            // they are read.
            this.@Request.@ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int @GetTypeHashCode() {
            // Returns the same constant for every instance of this page type.
            return -134377919;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void @ProcessRequest(System.Web.HttpContext context) {
            // Adds no steps of its own, so the whole page lifecycle runs in the base class.
            base.@ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
