/*
 * Builds and lays out the controls of an admin account-management page placed in the admin master
 * page, while all behaviour stays in the base class admin_user. The page has a list view (filter
 * inputs, a repeater of account rows, paging buttons) and an edit view (account, password, name,
 * title and type inputs). Every button's Click and the repeater's ItemCommand are wired to
 * handlers inherited from admin_user, so this class only creates, configures and positions
 * controls. FrameworkInitialize triggers the build; the constructor fills the static dependency
 * cache once per type. Rendering the list view reads Session["page"], which must already exist at
 * that point.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    ///user 的类
    ///</summary>
    /// <remarks>
    /// This class was generated from the '~/admin/user.aspx' file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class admin_user_aspx : global::admin_user, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Set after the first constructor fills the dependency cache, so the four-file dependency
        /// list is built once and then shared by every later instance of this page type.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Handed to SetStringResourcePointer with offset 0 in FrameworkInitialize; no code in this
        /// class assigns it, so it holds its default value.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped dependency set built once in the constructor and attached to every instance in
        /// FrameworkInitialize, so a change to any of the four listed files invalidates the page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs for every request, but only the first instance pays for building the dependency
        /// list; later instances find the static flag set and skip it.
        /// </summary>
        public admin_user_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/admin/user.aspx";
            if ((admin_user_aspx.@__initialized == false)) {
                // Four entries: the page markup, the master page, the master's code file and the
                // page's code file.
                dependencies = new string[4];
                dependencies[0] = "~/admin/user.aspx";
                dependencies[1] = "~/admin/MasterPage.master";
                dependencies[2] = "~/admin/MasterPage.master.cs";
                dependencies[3] = "~/admin/user.aspx.cs";
                admin_user_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                admin_user_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 gives about 347 days (30000000 / 86400),
            // which in practice never cuts a request short.
            this.Server.ScriptTimeout = 30000000;
        }
        
        #pragma warning disable 1998

        /// <summary>
        /// Hint label shown above the views; its 750 px width matches the width of the list and
        /// edit tables below it.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // Stores the control in the inherited field so base-class handlers can read or change
            // it.
            this.Label1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The theme skin is applied before the explicit properties below, so those properties
            // override anything the skin sets.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label1";
            @__ctrl.Text = "你可以设置条件进行查询！";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Small;
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(750D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Top button wired to Button4_Click in the base class; it sits outside the MultiView and
        /// so stays visible whichever view is active.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlButton4() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button4";
            @__ctrl.Text = "帐号信息显示";
            @__ctrl.Click += new System.EventHandler(this.Button4_Click);
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Second top button, wired to Button5_Click; like Button4 it sits outside the MultiView.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlButton5() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button5 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button5";
            @__ctrl.Text = "添加修改帐号";
            @__ctrl.Click += new System.EventHandler(this.Button5_Click);
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Account filter in the list view; MaxLength 6 matches the six-digit account rule stated
        /// in the edit view, and clicking it runs usersozh from the page script, which calls
        /// inputnum on this box.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox1() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox1";
            @__ctrl.MaxLength = 6;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(80D, System.Web.UI.WebControls.UnitType.Pixel);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "usersozh();");
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Name filter in the list view, limited to 20 characters, with no client-side handler.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox2() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox2";
            @__ctrl.MaxLength = 20;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(80D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Marked Selected, so the type filter starts on this first entry; since no Value is set on
        /// any item, ListItem.Value returns the Text, and the selected value read server-side is
        /// the label itself.
        /// </summary>
        private System.Web.UI.WebControls.ListItem @__BuildControl__control3() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Selected = true;
            @__ctrl.Text = "所有";
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        private System.Web.UI.WebControls.ListItem @__BuildControl__control4() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "未授权";
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        private System.Web.UI.WebControls.ListItem @__BuildControl__control5() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "教师";
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        private System.Web.UI.WebControls.ListItem @__BuildControl__control6() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "管理员";
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Adds the four type options in a fixed order: the preselected entry at index 0, then the
        /// three type labels at indexes 1 to 3.
        /// </summary>
        private void @__BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl4);
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Type filter drop-down; it has no AutoPostBack, so a changed choice only reaches the
        /// server with the next postback, such as the search button.
        /// </summary>
        private System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList1() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DropDownList1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DropDownList1";
            this.@__BuildControl__control2(@__ctrl.Items);
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Search button wired to Button1_Click, which presumably reads TextBox1, TextBox2 and
        /// DropDownList1; rendered right after the drop-down.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlButton1() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button1";
            @__ctrl.Text = "搜索";
            @__ctrl.Click += new System.EventHandler(this.Button1_Click);
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Header template: one static row with seven column titles, matching the seven cells each
        /// item row produces.
        /// </summary>
        private void @__BuildControl__control7(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <tr><td>帐号</td><td>姓名</td><td>称呼</td><td>类型</td><t" +
                        "d>授权</td><td>编辑</td><td>删除</td></tr>\r\n                "));
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// The arguments (5, 4) give five static strings and four bound slots, which render
        /// interleaved as static0, bound0, static1, bound1 and so on up to static4; the row
        /// therefore opens with &lt;tr&gt;&lt;td&gt;, fills four cells, and leaves a fifth
        /// &lt;td&gt; open for the Button10 that follows.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control9() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(5, 4);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                    <tr><td>");
            @__ctrl.SetStaticString(1, "</td><td>");
            @__ctrl.SetStaticString(2, "</td><td>");
            @__ctrl.SetStaticString(3, "</td><td>");
            @__ctrl.SetStaticString(4, "</td>\r\n                        <td>");
            // Slot values are filled only when DataBinding fires, so the row shows empty cells
            // unless the repeater is data-bound.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control9);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs once per repeater item during data binding; this.Eval reads from the data item
        /// currently being bound, so it works only inside a DataBind call, and each value is turned
        /// into text with the current culture.
        /// </summary>
        public void @__DataBind__control9(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.RepeaterItem Container;
            Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            // The four slots receive the fields 帐号, 姓名, 称呼 and 类型 in that order; a null field
            // converts to an empty string and leaves the cell blank.
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(this.Eval("帐号"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(this.Eval("姓名"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Convert.ToString(this.Eval("称呼"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(3, System.Convert.ToString(this.Eval("类型"), global::System.Globalization.CultureInfo.CurrentCulture));
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Per-row button with CommandName "man"; a click bubbles to the repeater and raises
        /// Repeater1_ItemCommand with this name and the argument set at bind time.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControl__control10() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button10";
            @__ctrl.Text = "设置";
            @__ctrl.CommandName = "man";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control10);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs per item at bind time; the argument is stored in the button's view state, so it
        /// survives to the postback that raises the command.
        /// </summary>
        public void @__DataBinding__control10(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Button)(sender));
            System.Web.UI.WebControls.RepeaterItem Container;
            Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            // Object plus string concatenates, so account 100001 with type T yields "100001|T",
            // and a null type yields "100001|".
            @__ctrl.CommandArgument = System.Convert.ToString(((this.Eval("帐号") + "|") 
                            + this.Eval("类型")), global::System.Globalization.CultureInfo.CurrentCulture);
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Per-row button with CommandName "edit", handled by the same Repeater1_ItemCommand as the
        /// other row buttons.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControl__control11() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button11";
            @__ctrl.Text = "编辑";
            @__ctrl.CommandName = "edit";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control11);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the edit argument from four fields so the handler can fill the edit view without
        /// querying again.
        /// </summary>
        public void @__DataBinding__control11(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Button)(sender));
            System.Web.UI.WebControls.RepeaterItem Container;
            Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            // Joins account, type, name and title with "|", for example "100001|T|N|C"; a "|"
            // inside any value would look like a separator in the resulting string.
            @__ctrl.CommandArgument = System.Convert.ToString(((((((this.Eval("帐号") + "|") 
                            + this.Eval("类型")) + "|") 
                            + this.Eval("姓名")) + "|") 
                            + this.Eval("称呼")), global::System.Globalization.CultureInfo.CurrentCulture);
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Per-row button with CommandName "del", sending only the account.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControl__control12() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button12";
            @__ctrl.Text = "删除";
            @__ctrl.CommandName = "del";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control12);
            return @__ctrl;
        }
        
        /// <summary>
        /// Argument is just the account, for example "100001".
        /// </summary>
        public void @__DataBinding__control12(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Button)(sender));
            System.Web.UI.WebControls.RepeaterItem Container;
            Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.CommandArgument = System.Convert.ToString(this.Eval("帐号"), global::System.Globalization.CultureInfo.CurrentCulture);
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Item template: per row it adds the bound literal, the set button, a separator literal,
        /// the edit button, another separator and the delete button, then closes the row, giving
        /// seven cells in line with the header.
        /// </summary>
        private void @__BuildControl__control8(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control9();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                        <td>"));
            System.Web.UI.WebControls.Button @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                        <td>"));
            System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr>\r\n                "));
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Repeater of account rows; both templates are instantiated per item when it binds, and
        /// any button with a CommandName inside an item bubbles to Repeater1_ItemCommand.
        /// </summary>
        private System.Web.UI.WebControls.Repeater @__BuildControlRepeater1() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            this.Repeater1 = @__ctrl;
            // Header and item templates are delegates into this class, so their controls are built
            // anew for each binding.
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control8));
            @__ctrl.ID = "Repeater1";
            @__ctrl.ItemCommand += new System.Web.UI.WebControls.RepeaterCommandEventHandler(this.Repeater1_ItemCommand);
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Previous-page button wired to Button2_Click; the page number shown between the two
        /// buttons comes from Session["page"].
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlButton2() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button2";
            @__ctrl.Text = "上一页";
            @__ctrl.Click += new System.EventHandler(this.Button2_Click);
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Next-page button wired to Button3_Click.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlButton3() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button3";
            @__ctrl.Text = "下一页";
            @__ctrl.Click += new System.EventHandler(this.Button3_Click);
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// List view; its seven children are added in a fixed order that __Renderlist relies on by
        /// index, so inserting, removing or reordering a child here shifts every later position in
        /// the render method.
        /// </summary>
        private System.Web.UI.WebControls.View @__BuildControllist() {
            System.Web.UI.WebControls.View @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.View();
            this.list = @__ctrl;
            @__ctrl.ID = "list";
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControlTextBox1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.TextBox @__ctrl2;
            @__ctrl2 = this.@__BuildControlTextBox2();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.DropDownList @__ctrl3;
            @__ctrl3 = this.@__BuildControlDropDownList1();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.@__BuildControlButton1();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.Repeater @__ctrl5;
            @__ctrl5 = this.@__BuildControlRepeater1();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.Button @__ctrl6;
            @__ctrl6 = this.@__BuildControlButton2();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.Button @__ctrl7;
            @__ctrl7 = this.@__BuildControlButton3();
            @__parser.AddParsedSubObject(@__ctrl7);
            // Swaps the view's default child rendering for __Renderlist, which writes the filter,
            // table and paging HTML around the children.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlist));
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Writes the list markup and renders children by index: 0 account box, 1 name box, 2 type
        /// list, 3 search button, 4 repeater inside the table, 5 previous button, 6 next button.
        /// </summary>
        private void @__Renderlist(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n    <div id=\"vFilter\">\r\n        帐号：");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n        &nbsp;&nbsp;姓名：");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n        &nbsp;&nbsp;类型：");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("&nbsp;&nbsp;");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n    </div><br />\r\n    <div id=\"vTable\">\r\n        <table border=\"1\" style=\"te" +
                    "xt-align:center;margin:auto;border-collapse:collapse;width:750px;\">\r\n          " +
                    "  ");
            // The repeater's header and item rows are emitted directly inside the <table> written
            // just above.
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n        </table>\r\n    </div><br />\r\n    <div id=\"vPage\">");
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("&nbsp;&nbsp;第");
            // Calls ToString on Session["page"], so that session key must be set before this view
            // renders, otherwise a NullReferenceException is thrown at render time.
            __w.Write(Session["page"].ToString());
            __w.Write("页&nbsp;&nbsp;");
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("</div><br />\r\n    ");
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Account input in the edit view, at most 6 characters; clicking it runs userezh, which
        /// calls inputnum on this box.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox3() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox3";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(110D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.MaxLength = 6;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "userezh();");
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Password input; TextBoxMode.Password does not write its Text back into the rendered
        /// HTML, so a value assigned on the server never appears in the browser and the field
        /// arrives empty unless the user types.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox4() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox4";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(110D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.MaxLength = 6;
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Confirmation password box with the same 6-character limit, meant to be compared with
        /// TextBox4 by the base class.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox5() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox5";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(110D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.MaxLength = 6;
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Real-name input, at most 10 characters.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox6() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox6";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(110D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.MaxLength = 10;
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Display-name input, at most 6 characters.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox7() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox7";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(110D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.MaxLength = 6;
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Account-type input; clicking it runs userelx, which calls inputstr with this box and
        /// usertype.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox8() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox8";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(110D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.MaxLength = 6;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "userelx();");
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Save button of the edit view, wired to Button6_Click.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlButton6() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button6";
            @__ctrl.Text = "添加信息";
            @__ctrl.Click += new System.EventHandler(this.Button6_Click);
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Edit view; it has no render delegate, so its children render in the order added, with
        /// literal controls carrying the table markup between the inputs.
        /// </summary>
        private System.Web.UI.WebControls.View @__BuildControledit() {
            System.Web.UI.WebControls.View @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.View();
            this.edit = @__ctrl;
            @__ctrl.ID = "edit";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<p />\r\n        <table border=\"1\" style=\"width:750px;font-size:small;text" +
                        "-align:left;border-collapse:collapse;margin:5px;\">\r\n            <tr><td sty" +
                        "le=\"width:60px;\">帐号：</td><td style=\"width:110px;\">"));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControlTextBox3();
            @__parser.AddParsedSubObject(@__ctrl1);
            // CheckUser is plain HTML rather than a server control, so it never posts back; its
            // onclick runs userjczh, which checks the account typed in TextBox3.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td><td><input id=\"CheckUser\" type=\"button\" value=\"检测重名\" onclick=\"userjczh()" +
                        ";\" />限6位数字不允许重复，0帐号为管理员帐号不允许删除！</td></tr>\r\n           " +
                        " <tr><td style=\"width:60px;\">密码：</td><td style=\"width:110px;\">"));
            System.Web.UI.WebControls.TextBox @__ctrl2;
            @__ctrl2 = this.@__BuildControlTextBox4();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td><td>限6位字符，管理员只能修改无法查询密码，网络教室登记无需密码！<br />* 注：修改模式下密码留空为不改变密码</" +
                        "td></tr>\r\n            <tr><td style=\"width:60px;\">&nbsp;</td><td style=\"width:" +
                        "110px;\">"));
            System.Web.UI.WebControls.TextBox @__ctrl3;
            @__ctrl3 = this.@__BuildControlTextBox5();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td><td>再填一次，以确保密码输入没有错误！</td></tr>\r\n            <tr><td style=\"width:60p" +
                        "x;\">姓名：</td><td style=\"width:110px;\">"));
            System.Web.UI.WebControls.TextBox @__ctrl4;
            @__ctrl4 = this.@__BuildControlTextBox6();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td><td>填写你的真实姓名以帮助识别对象</td></tr>\r\n            <tr><td style=\"width:60px" +
                        ";\">称呼：</td><td style=\"width:110px;\">"));
            System.Web.UI.WebControls.TextBox @__ctrl5;
            @__ctrl5 = this.@__BuildControlTextBox7();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td><td>登记的时候显示出来的个人代号，避免教师不愿名字泄漏于公众场合的尴尬</td></tr>\r\n        " +
                        "    <tr><td style=\"width:60px;\">类型：</td><td style=\"width:110px;\">"));
            System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.@__BuildControlTextBox8();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td><td>设置帐号的类型,注：0帐号为管理员帐号不允修改本项！</td></tr>\r\n     " +
                        "       <tr><td colspan=\"3\" style=\"text-align:center;\">"));
            System.Web.UI.WebControls.Button @__ctrl7;
            @__ctrl7 = this.@__BuildControlButton6();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr>\r\n            </table>\r\n    "));
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// MultiView accepts only View children and drops the literal whitespace added between
        /// them, so list ends up as view index 0 and edit as index 1; ActiveViewIndex is not set
        /// here, so neither view renders until it is set elsewhere.
        /// </summary>
        private System.Web.UI.WebControls.MultiView @__BuildControlMultiView1() {
            System.Web.UI.WebControls.MultiView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.MultiView();
            this.MultiView1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "MultiView1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.WebControls.View @__ctrl1;
            @__ctrl1 = this.@__BuildControllist();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.View @__ctrl2;
            @__ctrl2 = this.@__BuildControledit();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Content for the master's "head" placeholder; it adds only a line break.
        /// </summary>
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Main content: title block, hint label, the two top buttons, the MultiView and the client
        /// script, in that order.
        /// </summary>
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <br /><div id=\"navigation\">帐号管理</div><br />\r\n    "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<p />\r\n    "));
            System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControlButton4();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    &nbsp;&nbsp;"));
            System.Web.UI.WebControls.Button @__ctrl3;
            @__ctrl3 = this.@__BuildControlButton5();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n    "));
            System.Web.UI.WebControls.MultiView @__ctrl4;
            @__ctrl4 = this.@__BuildControlMultiView1();
            @__parser.AddParsedSubObject(@__ctrl4);
            // userjczh sends a synchronous GET to ../inc/checkuser.aspx with TextBox3's value
            // URL-encoded and shows the reply text in an alert; the other three functions attach
            // the input helpers to TextBox1, TextBox3 and TextBox8.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <script type=\"text/javascript\">\r\n        function usersozh() { inputnum(\"TextBox1\"); }\r\n        function userezh() { inputnum(\"TextBox3\"); }\r\n        function userelx() { inputstr(\"TextBox8\", usertype); }\r\n        function userjczh() {\r\n            var x = new XMLHttpRequest();\r\n            x.open(\"GET\", \"../inc/checkuser.aspx?n=\" + encodeURIComponent(obj(\"TextBox3\").value), false);\r\n            x.send(null);\r\n            alert(x.responseText);\r\n        }\r\n    </script>\r\n"));
        }
        
        #pragma warning restore 1998

        #pragma warning disable 1998

        /// <summary>
        /// Fills the page itself: sets the master page, then registers content templates under
        /// "head" and "ContentPlaceHolder1", which must match the placeholder IDs in
        /// MasterPage.master.
        /// </summary>
        private void @__BuildControlTree(ASP.admin_user_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/admin/MasterPage.master";
            // Called before the content templates are registered and before any data binding, so
            // the culture it sets is the one that Convert.ToString uses in the binding handlers.
            @__ctrl.InitializeCulture();
            @__ctrl.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            @__ctrl.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        #pragma warning restore 1998

        /// <summary>
        /// Order matters: the base init first, then the control tree, then the cached file
        /// dependencies, and finally ValidateInput, which turns on request validation so that
        /// reading form, query string or cookie values with markup-like content throws
        /// HttpRequestValidationException.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(admin_user_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(admin_user_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value for this page type, which the framework checks when loading view
        /// state, so posted view state is tied to this type.
        /// </summary>
        public override int GetTypeHashCode() {
            return -14803732;
        }
        
        /// <summary>
        /// Defers request handling to the base Page pipeline, which calls FrameworkInitialize and
        /// then runs the page lifecycle.
        /// </summary>
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
