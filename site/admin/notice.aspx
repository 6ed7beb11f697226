<%@ Page Language="C#" MasterPageFile="~/admin/MasterPage.master" AutoEventWireup="true" CodeBehind="notice.aspx.cs"
    Inherits="admin_notice" Title="" %>
<%@ Register Assembly="Onfly.Editor" Namespace="Onfly.Editor" TagPrefix="onfly" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <link href="css/myobj.css" rel="stylesheet" type="text/css" />
    <script src="js/myobj.js" type="text/javascript"></script>
    <br /><div id="navigation">公告信息管理</div><br />
    <asp:Label ID="Label1" runat="server" Text="你可以设置条件进行查询！" Font-Size="Small" ForeColor="Red"
        Width="750px"></asp:Label><p />
    <asp:Button ID="Button4" runat="server" Text="公告信息记录" OnClick="Button4_Click" />
    &nbsp;&nbsp;<asp:Button ID="Button5" runat="server" Text="添加修改信息" OnClick="Button5_Click" /><br />
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="list" runat="server">
            <div id="vFilter">
        公告内容：<asp:TextBox ID="TextBox1" runat="server" MaxLength="20" Width="160px"></asp:TextBox>
        &nbsp;&nbsp;公告类型：<asp:DropDownList ID="DropDownList1" runat="server" Width="60px">
            <asp:ListItem Selected="True">全部</asp:ListItem>
            <asp:ListItem>必显</asp:ListItem>
            <asp:ListItem>随机</asp:ListItem>
        </asp:DropDownList>
        &nbsp;&nbsp;<asp:Button ID="Button1" runat="server" Text="搜索" OnClick="Button1_Click" />
    </div><br />
    <div id="vTable">
        <table border="1" style="text-align:center;margin:auto;border-collapse:collapse;width:750px;">
            <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
                <HeaderTemplate>
                    <tr><td>id</td><td>公告类型</td><td style="width:60px;">有效日期</td><td style="width:120px;">显示对象</td><td>显示标题</td><td>编辑</td><td>删除</td></tr>
                </HeaderTemplate>
                <ItemTemplate>
                    <tr><td><%# Convert.ToString(Eval("id")) %></td><td><%# Convert.ToString(Eval("公告类型")) %></td><td><%# Convert.ToString(Eval("有效日期")) %></td><td><%# Convert.ToString(Eval("显示对象")) %></td><td><%# Convert.ToString(Eval("显示标题")) %></td>
                        <td><asp:Button ID="Button7" runat="server" Text="修改" CommandArgument='<%# Convert.ToString(Eval("id")) %>' CommandName="edit" /></td>
                        <td><asp:Button ID="Button8" runat="server" Text="删除" CommandArgument='<%# Convert.ToString(Eval("id")) %>' CommandName="del" /></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </div><br />
    <div id="vPage"><asp:Button ID="Button2" runat="server" Text="上一页" OnClick="Button2_Click" />&nbsp;&nbsp;第<%=Session["page"].ToString() %>页&nbsp;&nbsp;<asp:Button ID="Button3" runat="server" Text="下一页" OnClick="Button3_Click" /></div><br />
        </asp:View>
        <asp:View ID="edit" runat="server"><p />
            <table border="1" style="width:750px;font-size:small;text-align:left;border-collapse:collapse;margin:5px;">
            <tr><td style="width:60px;">ID&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;号：</td><td style="width:110px;"><asp:TextBox ID="TextBox4" runat="server" MaxLength="10" Width="120px" ReadOnly=true></asp:TextBox></td><td>消息标识不允许编辑，新增为0</td></tr>
            <tr><td>公告类型：</td><td><asp:TextBox ID="TextBox5" runat="server" MaxLength="6" Width="120px" onclick="ggtype();"></asp:TextBox></td><td>【必显】在有效期内优先显示，无必显项时随机抽取【随机】项的信息</td></tr>
            <tr><td>有效日期：</td><td><asp:TextBox ID="TextBox6" runat="server" MaxLength="18" Width="120px" onclick="showcalendar(event, this);"></asp:TextBox></td><td>只对【必显】项有效，在有效期内的【必显】项优先显示</td></tr>
            <tr><td>有效标题：</td><td><asp:TextBox ID="TextBox9" runat="server" MaxLength="18" Width="120px"></asp:TextBox></td><td>对显示内容的描述</td></tr>
            <tr><td>显示对象：</td><td colspan="2"><asp:TextBox ID="TextBox7" runat="server" MaxLength="80" Width="660px"></asp:TextBox><!--
            17-CJ17-SJ- form-construction Software Development; form-firm Developing technology; form-production Developer; form-resources Developer department; form-website Developer
            19-CJ19-SJ- form-construction Software Development; form-firm Developing technology; form-production Developer; form-resources Developer department; form-website Developer
            18-CJ18-SJ- form-construction Software Development; form-firm Developing technology; form-production Developer; form-resources Developer department; form-website Developer
            16-CJ16-SJ- form-construction Software Development; form-firm Developing technology; form-production Developer; form-resources Developer department; form-website Developer
            20-CJ20-SJ- form-construction Software Development; form-firm Developing technology; form-production Developer; form-resources Developer department; form-website Developer--></td></tr>
            <tr><td>内容：</td><td><onfly:Editor ID="TextBox8" runat="server" Width="550" Height="390"></onfly:Editor></td></tr>
            <tr><td colspan="3" style="text-align:center;"><asp:Button ID="Button6" runat="server" Text="添加信息" OnClick="Button6_Click" /></td></tr>

            </table>
        </asp:View>
    </asp:MultiView>
</asp:Content>
