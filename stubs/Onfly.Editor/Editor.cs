// 替身（stand-in）：Onfly.Editor 是第三方 HTML 编辑器控件，任何软件源都不提供。
// 这里只是一个多行文本框，供 admin/notice.aspx 输入公告的 HTML 内容（Text、Width、Height）。
using System.Web.UI.WebControls;

namespace Onfly.Editor
{
    public class Editor : TextBox
    {
        public Editor()
        {
            TextMode = TextBoxMode.MultiLine;
        }
    }
}
