//------------------------------------------------------------------------------
// <自动生成>
//     页面控件的字段，ASP.NET 原本由 .aspx 生成的部分。
// </自动生成>
//------------------------------------------------------------------------------

public partial class admin_class
{
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.Button Button3;
}
