//------------------------------------------------------------------------------
// <自动生成>
//     页面控件的字段，ASP.NET 原本由 .aspx 生成的部分。
// </自动生成>
//------------------------------------------------------------------------------

public partial class inc_main1 : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
