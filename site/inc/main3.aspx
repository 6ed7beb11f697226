<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="main3.aspx.cs" Inherits="inc_main3" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <script type="text/javascript" src="client1.js"></script>
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <table border="1" class="build">
            <tr>
                <td>【班级登记】</td>
            </tr>
            <tr style="height:110px;">
                <td>电脑MAC：<asp:TextBox ID="TextBox1" runat="server" CssClass="lineEdit" ReadOnly="true"></asp:TextBox>
&nbsp;&nbsp;&nbsp;&nbsp;电脑IP：<asp:TextBox ID="TextBox2" runat="server" CssClass="lineEdit" ReadOnly="true"></asp:TextBox>
                    <p />
                    年&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;级：<asp:TextBox ID="TextBox3" runat="server" CssClass="lineEdit" onclick="cregclass1();" ReadOnly="true"></asp:TextBox>
&nbsp;&nbsp;&nbsp;&nbsp;班&nbsp;&nbsp;&nbsp;&nbsp;级：<asp:TextBox ID="TextBox4" runat="server" CssClass="lineEdit" onclick="cregclass2();" ReadOnly="true"></asp:TextBox>
                    <p /> <asp:Button ID="Button1" runat="server" Text="注册教室" Enabled="false" OnClick="Button1_Click" />
                    <br /><asp:Label ID="Label1" runat="server" Text="请点击横线上空白处进行正确设置，完成后点击【注册教室】提交给网络管理员审核。" Font-Size="Small" ForeColor="Red"></asp:Label>
                </td>
            </tr>
            <tr>
                <td>【教师登记】</td>
            </tr>
            <tr>
                <td style="height:120px;">帐号：<asp:TextBox ID="TextBox5" runat="server" MaxLength="6" onclick="uregnum();" ReadOnly="true"></asp:TextBox>
                    &nbsp;&nbsp;&nbsp;&nbsp;密码：<asp:TextBox ID="TextBox6" runat="server" onclick="uregcheckuser();" MaxLength="6"></asp:TextBox>
                    <p />姓名：<asp:TextBox ID="TextBox7" runat="server" MaxLength="10"></asp:TextBox>
                    &nbsp;&nbsp;&nbsp;&nbsp;称呼：<asp:TextBox ID="TextBox8" runat="server" MaxLength="6"></asp:TextBox>
                    <p /><asp:Button ID="Button2" runat="server" Text="注册用户" OnClick="Button2_Click" />
                    <br /><asp:Label ID="Label2" runat="server" Text="注册信息请不要使用特殊符号和空格，完成后提交给网络管理员审核。" Font-Size="Small" ForeColor="Red"></asp:Label>
                </td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
