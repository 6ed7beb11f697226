<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_Default" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>后台管理登录</title>
    <link href="css/mypage.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <div style="width:300px;margin:100px auto;">
        帐号：<asp:TextBox ID="userbox" runat="server" MaxLength="6"></asp:TextBox><p />
        密码：<asp:TextBox ID="wpbox" runat="server" MaxLength="6" TextMode="Password"></asp:TextBox><p />
        <asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" /><br />
        <asp:Label ID="Label1" runat="server" Text="" Font-Size="Small" ForeColor="Red"></asp:Label>
    </div>
    </form>
</body>
</html>
