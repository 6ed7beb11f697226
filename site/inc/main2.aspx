<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="main2.aspx.cs" Inherits="inc_main2" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <script type="text/javascript" src="client1.js"></script>
    <title></title>
    <link href="myform.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <table border="1" class="build">
            <tr>
                <td>【使用登记】</td>
            </tr>
            <tr >
                <td style="height:260px;">
                    年级：<asp:TextBox ID="TextBox1" runat="server" Width="80px" 
                        CssClass="lineEdit" ReadOnly="True" MaxLength="6"></asp:TextBox>
                    &nbsp;&nbsp;&nbsp;&nbsp;班级：<asp:TextBox ID="TextBox2" runat="server" Width="80px" 
                        CssClass="lineEdit" ReadOnly="True" MaxLength="6"></asp:TextBox>
                    &nbsp;&nbsp;&nbsp;&nbsp;节次：<asp:TextBox ID="TextBox3" runat="server" Width="80px" 
                        CssClass="lineEdit" ReadOnly="True" MaxLength="6" onclick ="djjc()"></asp:TextBox>
                    <p />帐号：<asp:TextBox ID="TextBox4" runat="server" Width="80px" 
                        CssClass="lineEdit" ReadOnly="True" MaxLength="6" onclick="checkinput();djzh();"></asp:TextBox>
                    &nbsp;&nbsp;&nbsp;&nbsp;教师：<asp:TextBox ID="TextBox5" runat="server" Width="80px" 
                        CssClass="lineEdit" ReadOnly="True" MaxLength="6" 
                        onclick="readTeacherName2();"></asp:TextBox>
                    &nbsp;&nbsp;&nbsp;&nbsp;使用：<asp:TextBox ID="TextBox6" runat="server" Width="80px" 
                        CssClass="lineEdit" ReadOnly="True" MaxLength="6" onclick="djsyfs();"></asp:TextBox>
                    <p />报修：<asp:TextBox ID="TextBox7" runat="server" Width="376px" 
                        CssClass="lineEdit" ReadOnly="True" MaxLength="128" onclick="djbxsb();"></asp:TextBox>
                    <p /><asp:Button ID="Button1" runat="server" Text="上报信息" Height="29px" 
                        Width="95px" onclick="Button1_Click" />
                    <p /><asp:Label ID="Label1" runat="server" Text="请填写正确的信息如实上报，本系统只为方便服务，谢谢配合！" Font-Size="Small" ForeColor="Red" Width="500px"></asp:Label>
                </td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
