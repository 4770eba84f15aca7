<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.operatorSetAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>操作员维护</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>登录名</td><td><dx:ASPxTextBox ID="ASPxTextBox_number" runat="server" /></td></tr>
        <tr><td>姓名</td><td><dx:ASPxTextBox ID="ASPxTextBox_name" runat="server" /></td></tr>
        <tr><td>角色</td><td><dx:ASPxComboBox ID="ASPxCB_role" runat="server" TextField="qxmc" ValueField="qxdm" /></td></tr>
    </table>
    <asp:Button ID="Button_save" runat="server" Text="保存" OnClick="Button_save_Click" />
    <asp:Button ID="Button_exit" runat="server" Text="退出" OnClientClick="window.parent.closefwin(0); return false;" />
    </form>
</body>
</html>
