<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.dictAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>代码字典维护</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>类别</td><td><dx:ASPxTextBox ID="ASPxTextBox_typeName" runat="server" Width="200px" /></td></tr>
        <tr><td>代码</td><td><dx:ASPxTextBox ID="ASPxTextBox_code" runat="server" Width="200px" /></td></tr>
        <tr><td>名称</td><td><dx:ASPxTextBox ID="ASPxTextBox_codename" runat="server" Width="200px" /></td></tr>
        <tr><td>备注</td><td><dx:ASPxTextBox ID="ASPxTextBox_note" runat="server" Width="200px" /></td></tr>
        <tr><td>停用</td><td>
            <dx:ASPxComboBox ID="ASPxComboBox_stopFlag" runat="server" Value="0">
                <Items>
                    <dx:ListEditItem Text="否" Value="0" />
                    <dx:ListEditItem Text="是" Value="1" />
                </Items>
            </dx:ASPxComboBox></td></tr>
    </table>
    <asp:Button ID="Button_save" runat="server" Text="保存" OnClick="Button_save_Click" />
    <asp:Button ID="Button_exit" runat="server" Text="退出" OnClientClick="window.parent.closefwin(0); return false;" />
    </form>
</body>
</html>
