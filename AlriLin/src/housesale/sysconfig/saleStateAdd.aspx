<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.saleStateAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>销售状态维护</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>代码</td><td><dx:ASPxTextBox ID="txCode" runat="server" /></td></tr>
        <tr><td>状态名称</td><td><dx:ASPxTextBox ID="txCodeName" runat="server" /></td></tr>
        <tr><td>颜色</td><td><dx:ASPxColorEdit ID="txColor1" runat="server" /></td></tr>
        <tr><td>备注</td><td><dx:ASPxTextBox ID="txNote" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button_save" runat="server" Text="保存" OnClick="Button_save_Click" />
    <asp:Button ID="Button_exit" runat="server" Text="退出" OnClientClick="window.parent.closefwin(0); return false;" />
    </form>
</body>
</html>
