<%@ Page Title="" Language="C#" MasterPageFile="~/admin/MasterPage.master" AutoEventWireup="true" CodeBehind="repair.aspx.cs" Inherits="admin_repair" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" Runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <link href="css/myobj.css" rel="stylesheet" type="text/css" />
    <script src="js/myobj.js" type="text/javascript"></script>
    <br /><div id="navigation">维护管理</div><br />
    <asp:Label ID="Label1" runat="server" Text="你可以设置条件进行查询！" Font-Size="Small" 
        ForeColor="Red" Width="750px"></asp:Label><p />
    <asp:Button ID="Button4" runat="server" Text="查询维护记录" 
        onclick="Button4_Click" />&nbsp;&nbsp;<asp:Button ID="Button5" 
        runat="server" Text="添加维修记录" onclick="Button5_Click" /><br />
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="list" runat="server">
            <div id="vFilter">
        年级：<asp:TextBox ID="TextBox1" runat="server" Width="80px" onclick="repsoc1();" 
                    MaxLength="6"></asp:TextBox>
        &nbsp;&nbsp;班级：<asp:TextBox ID="TextBox2" runat="server" Width="80px" 
                    onclick="repsoc2();" MaxLength="6"></asp:TextBox>
        &nbsp;&nbsp;硬件：<asp:TextBox ID="TextBox3" runat="server" Width="80px" 
                    onclick="repsyj();" MaxLength="40"></asp:TextBox>
        &nbsp;&nbsp;<asp:Button ID="Button1" runat="server" Text="搜索" onclick="Button1_Click" />
    </div><br />
    <div id="vTable">
        <table border="1" style="text-align:center;margin:auto;border-collapse:collapse;width:750px;">
            <asp:Repeater ID="Repeater1" runat="server">
            <HeaderTemplate>
                    <tr><td style="width:60px;">日期</td><td>年级</td><td>班级</td><td style="width:180px;">硬件信息</td><td>责任对象</td><td>解决方案</td></tr>
                </HeaderTemplate>
            <ItemTemplate>
                    <tr><td><%#Convert.ToString(Eval("日期")) %></td><td><%#Convert.ToString(Eval("年级")) %></td><td><%#Convert.ToString(Eval("班级")) %></td><td><%#Convert.ToString(Eval("硬件信息")) %></td>
                        <td><%#Convert.ToString(Eval("责任对象")) %></td><td><%#Convert.ToString(Eval("解决方案"))%></td></tr>
                </ItemTemplate>
                </asp:Repeater>
        </table>
    </div><br />
    <div id="vPage"><asp:Button ID="Button2" runat="server" Text="上一页" 
            onclick="Button2_Click" />&nbsp;&nbsp;第<%Response.Write(Session["page"].ToString()); %>页&nbsp;&nbsp;<asp:Button ID="Button3" runat="server" Text="下一页" 
                onclick="Button3_Click" /></div><br />
        </asp:View>
        <asp:View ID="edit" runat="server"><p />
            日期：<asp:TextBox ID="TextBox4" runat="server" Width="80px" 
                onclick="showcalendar(event, this);" MaxLength="18"></asp:TextBox>
            &nbsp;&nbsp;年级：<asp:TextBox ID="TextBox5" runat="server" Width="80px" 
                onclick="repedc1();" MaxLength="6"></asp:TextBox>
            &nbsp;&nbsp;班级：<asp:TextBox ID="TextBox6" runat="server" Width="80px" 
                onclick="repedc2();" MaxLength="6"></asp:TextBox>
            &nbsp;&nbsp;责任对象：<asp:TextBox ID="TextBox7" runat="server" Width="80px" 
                Text="免责" MaxLength="10"></asp:TextBox>
            <p />硬件信息：<asp:TextBox ID="TextBox8" runat="server" Width="340px" 
                onclick="repedyj();" MaxLength="60"></asp:TextBox>
           &nbsp;&nbsp;解决方案：<asp:TextBox ID="TextBox9" runat="server" Width="80px" 
                onclick="repedjj();" MaxLength="10"></asp:TextBox>
            <p /><asp:Button ID="Button6" runat="server" Text="添加信息" 
                onclick="Button6_Click" />
        </asp:View>
    </asp:MultiView>
<style type="text/css">
#vFilter
{
   width:645px;
   border-left: #ffffff 2px solid;
   border-right: #6699cc 2px solid;
   border-top: #ffffff 2px solid;
   border-bottom: #6699cc 2px solid;
   background-color: #99CC00;
}
#vTable
{
   width: 650px;
   margin: 0 auto;
}
#vPage
{
   width:645px;
   border-left: #ffffff 2px solid;
   border-right: #6699cc 2px solid;
   border-top: #ffffff 2px solid;
   border-bottom: #6699cc 2px solid;
   background-color: #9999CC;
}
#navigation
{
    height: 38px;
    background-image: url(../images/admintitle.gif);
    background-repeat: no-repeat;
    background-position: -10px -24px;
    font-family: 楷体_GB2312;
    font-size: larger;
    font-weight: bold;   
 }
</style>
</asp:Content>
