<%@ Page Title="" Language="C#" MasterPageFile="~/admin/MasterPage.master" AutoEventWireup="true" CodeBehind="costt.aspx.cs" Inherits="admin_costt" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" Runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <link href="css/myobj.css" rel="stylesheet" type="text/css" />
    <script src="js/myobj.js" type="text/javascript"></script>
    <br /><div id="navigation">财产管理</div><br />
    <asp:Label ID="Label1" runat="server" Text="为保证真实性，本系统不设置修改删除功能，如有误添加操作报损即可！" Font-Size="Small" ForeColor="Red" Width="750px"></asp:Label><p />
    <br /><div id="vFilter">
        物品名称：<asp:TextBox ID="TextBox1" runat="server" MaxLength="20" Width="150px" onclick="ccswp();"></asp:TextBox>
        <asp:Button ID="Button1" runat="server" Text="搜索" OnClick="Button1_Click" />
    </div><br />
    <div id="vTable">
        <table border="1" style="text-align:center;margin:auto;border-collapse:collapse;width:750px;">
            <asp:Repeater ID="Repeater1" runat="server">
                <HeaderTemplate>
                    <tr><td>日期</td><td>物品名称</td><td>物品型号</td><td>物品数量</td><td>物品单价</td><td>登记性质</td></tr>
                </HeaderTemplate>
                <ItemTemplate>
                    <tr><td><%# Eval("日期") %></td><td><%# Eval("物品名称") %></td><td><%# Eval("物品型号") %></td><td><%# Eval("物品数量") %></td>
                        <td><%# Eval("物品单价") %></td><td><%# Eval("登记性质") %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </div><br />
    <div id="vPage"><asp:Button ID="Button2" runat="server" Text="上一页" OnClick="Button2_Click" />&nbsp;&nbsp;第<%= Session["page"].ToString() %>页&nbsp;&nbsp;<asp:Button ID="Button3" runat="server" Text="下一页" OnClick="Button3_Click" /></div><br />
    <div id="additem">
        日&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;期：<asp:TextBox ID="TextBox2" runat="server" MaxLength="18" Width="120px" onclick="showcalendar(event, this);"></asp:TextBox>
        &nbsp;&nbsp;&nbsp;&nbsp;物品名称：<asp:TextBox ID="TextBox3" runat="server" MaxLength="20" Width="120px" onclick="ccedwp();"></asp:TextBox>
        &nbsp;&nbsp;&nbsp;&nbsp;物品型号：<asp:TextBox ID="TextBox4" runat="server" MaxLength="20" Width="120px"></asp:TextBox><p />
        物品数量：<asp:TextBox ID="TextBox5" runat="server" MaxLength="20" Width="120px"></asp:TextBox>
        &nbsp;&nbsp;&nbsp;&nbsp;物品单价：<asp:TextBox ID="TextBox6" runat="server" MaxLength="20" Width="120px"></asp:TextBox>
        &nbsp;&nbsp;&nbsp;&nbsp;登记性质：<asp:DropDownList ID="DropDownList1" runat="server" Width="120px">
            <asp:ListItem Selected="True">新增</asp:ListItem>
            <asp:ListItem>报损</asp:ListItem>
            <asp:ListItem>借出</asp:ListItem>
            <asp:ListItem>归还</asp:ListItem>
        </asp:DropDownList><p /> <asp:Button ID="Button4" runat="server" Text="添加记录" OnClick="Button4_Click" /><br />
        <asp:Label ID="Label2" runat="server" Text="每项记录请如实填写，不允许有空项上报！" Font-Size="Small" ForeColor="Red" Width="750px"></asp:Label>
    </div>
    <script type="text/javascript">
        function ccswp() {
            inputstr("TextBox1", repair);
        }
        function ccedwp() {
            inputstr("TextBox3", repair);
        }
    </script>
</asp:Content>
