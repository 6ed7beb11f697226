<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="_Default" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>多媒体教室管理系统</title>
    <link href="css/StyleSheet.css" rel="stylesheet" type="text/css" />
    <script src="inc/script1.js" type="text/javascript"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="多媒体教室管理系统" Font-Size="Large" Font-Bold="true" Height="40px"></asp:Label>
                    <asp:Label ID="Label2" runat="server" Text="" Font-Size="Small" ForeColor="Red"></asp:Label>
        <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">Browser</asp:LinkButton>
        <div id="menu"><a href="javascript:gom(1);">公告信息</a> <a href="javascript:gom(2);">使用登记</a> <a href="javascript:gom(3);">信息登记</a></div>
        <iframe id="mainframe" src="inc/main1.aspx" frameborder="0"></iframe>
    </form>
</body>
</html>
