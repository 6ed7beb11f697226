<%@ Page Language="C#" MasterPageFile="~/admin/MasterPage.master" Inherits="admin_used" Title="" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" Runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <br /><div id="navigation">使用记载</div><br />
    <asp:Label ID="Label1" runat="server" Font-Size="Small" ForeColor="Red" Text="你可以设置条件进行查询！" Width="750px"></asp:Label><p />
        <br />
    <div id="vFilter">
        年级：<asp:TextBox ID="TextBox1" runat="server" MaxLength="6" onclick="usedsc1();" Width="80px"></asp:TextBox>
        &nbsp;&nbsp;班级：<asp:TextBox ID="TextBox2" runat="server" MaxLength="6" onclick="usedsc2();" Width="80px"></asp:TextBox>
        &nbsp;&nbsp;是否解决：<asp:DropDownList ID="DropDownList1" runat="server">
            <asp:ListItem Selected="True">所有</asp:ListItem>
            <asp:ListItem>是</asp:ListItem>
            <asp:ListItem>否</asp:ListItem>
        </asp:DropDownList>&nbsp;&nbsp;<asp:Button ID="Button1" runat="server" onclick="Button1_Click" Text="搜索" />
    </div><br />
    <div id="vTable">
        <table border="1" style="text-align:center;margin:auto;border-collapse:collapse;width:750px;">
            <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
                <HeaderTemplate>
                    <tr><td style="width:60px;">日期</td><td>使用类型</td><td>年级</td><td>班级</td><td>节次</td><td>使用人</td><td>登录人</td><td style="width:120px;">硬件信息</td><td>是否解决</td><td>维修登记</td><td>解决标记</td></tr>
                </HeaderTemplate>
                <ItemTemplate>
                    <tr><td><%#Eval("日期")%></td><td><%#Eval("使用类型")%></td><td><%#Eval("年级")%></td><td><%#Eval("班级")%></td>
                        <td><%#Eval("节次")%></td><td><%#Eval("使用人")%></td><td><%#Eval("登录人")%></td><td><%#Eval("硬件信息")%></td><td><%#Eval("是否解决")%></td>
                        <td><asp:Button ID="Button4" runat="server" Text="登记" CommandName="arecord" CommandArgument='<%#Eval("年级")+"|"+Eval("班级")+"|"+Eval("节次")+"|"+Eval("是否解决")+"|"+Eval("硬件信息")%>' /></td>
                        <td><asp:Button ID="Button5" runat="server" Text="解决" CommandName="cflag" CommandArgument='<%#Eval("年级")+"|"+Eval("班级")+"|"+Eval("节次")+"|"+Eval("是否解决")+"|"+Eval("硬件信息")+"|"+Eval("日期")%>' /></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </div><br />
    <div id="vPage"><asp:Button ID="Button2" runat="server" Text="上一页" onclick="Button2_Click" />&nbsp;&nbsp;第<%=Session["page"].ToString() %>页&nbsp;&nbsp;<asp:Button ID="Button3" runat="server" onclick="Button3_Click" Text="下一页" /></div><br />
    <script type="text/javascript">
        function usedsc1() {
            inputstr("TextBox1", class1);
        }
        function usedsc2() {
            inputstr("TextBox2", class2);
        }
    </script>
</asp:Content>
