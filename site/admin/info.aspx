<%@ Page Language="C#" MasterPageFile="~/admin/MasterPage.master" Inherits="admin_info" Title="" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" Runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">

        <table style="width: 530px; height: 213px">
        <tr>
            <td style="width:300px;text-align:left;">步骤一：<asp:Button ID="Button1" runat="server" Text="加载设置信息" onclick="Button1_Click" /><p />
                步骤二：修改右边文本框中的内容。<p />
                步骤三：点击<asp:Button ID="Button2" runat="server" onclick="Button2_Click" 
                    Text="生成注册文件" /><span style="color: #0000FF">，将注册文件发给开发者。</span><p />
                步骤四：如果你获得开发者返回的注册文件，请打开该文件，复制文件内容粘贴到右边文本框中，点击【注册】，再复制右边框中的内容给开发者获取<span 
                    style="color: #FF0000">正式认证码</span>。
                <asp:TextBox ID="TextBox1" runat="server" Width="290px" Height="260px" 
                    TextMode="MultiLine"></asp:TextBox>
            </td>
            <td style="width:230px;text-align:left;">方法一：将开发者发给你的注册文件上传到网站根目录下，然后重启WEB服务器完成注册！
                <p />方法二：用记事本打开开发者发给你的注册文件，【全选】文件内容【复制】然后【粘贴】到文本框中，点击<asp:Button ID="Button3" runat="server" onclick="Button3_Click" Text="注册" />，文本框中出现完成提示后重启WEB服务器完成注册！
                <p style="color:red;">&nbsp;&nbsp;注：如果你不方便重启web服务器，请尝试<asp:Button ID="Button4" runat="server" Text="初始化" onclick="Button4_Click" />然后关闭所有的浏览器窗口，再重新访问本系统网站。</p>
            </td>
        </tr>
        </table>


</asp:Content>
