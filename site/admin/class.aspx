<%@ Page Language="C#" MasterPageFile="~/admin/MasterPage.master" AutoEventWireup="true" CodeBehind="class.aspx.cs" Inherits="admin_class" Title="" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" Runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <br /><div id="navigation">教室管理</div><br />
    <asp:Label ID="Label1" runat="server" Text="只有通过审核的班级才能进行登记操作！" Font-Size="Small" ForeColor="Red" Width="750px"></asp:Label><p />
        <br /><div id="vTable">
        <table border="1" style="text-align:center;margin:auto;border-collapse:collapse;width:750px;">
            <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
                <HeaderTemplate>
                    <tr><td>MAC</td><td>IP</td><td>年级</td><td>班级</td><td>是否有效</td><td>审核</td><td>删除</td></tr>
                </HeaderTemplate>
                <ItemTemplate>
                    <tr><td><%# HttpUtility.HtmlEncode(Eval("mac")) %></td><td><%# HttpUtility.HtmlEncode(Eval("ip")) %></td><td><%# HttpUtility.HtmlEncode(Eval("年级")) %></td><td><%# HttpUtility.HtmlEncode(Eval("班级")) %></td><td><%# HttpUtility.HtmlEncode(Eval("有效")) %></td>
                        <td><asp:Button ID="Button4" runat="server" Text="设置" CommandName="man" CommandArgument='<%# Eval("mac") + "|" + Eval("ip") + "|" + Eval("有效") %>' /></td>
                        <td><asp:Button ID="Button5" runat="server" Text="删除" CommandName="del" CommandArgument='<%# Eval("mac") + "|" + Eval("ip") %>' /></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </div><br />
    <div id="vPage"><asp:Button ID="Button2" runat="server" Text="上一页" OnClick="Button2_Click" />&nbsp;&nbsp;第<%= Session["page"].ToString() %>页&nbsp;&nbsp;<asp:Button ID="Button3" runat="server" Text="下一页" OnClick="Button3_Click" /></div><br />
</asp:Content>
