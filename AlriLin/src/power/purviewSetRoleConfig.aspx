<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.purviewSetRoleConfig" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>角色权限</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:TreeView ID="TreeView1" runat="server" ShowCheckBoxes="Leaf" />
    <dx:ASPxButton ID="ASPxBtb_save" runat="server" Text="保存" OnClick="ASPxBtb_save_Click" />
    <dx:ASPxButton ID="ASPxBtn_exit" runat="server" Text="退出" AutoPostBack="False">
        <ClientSideEvents Click="function(s, e) { window.close(); }" />
    </dx:ASPxButton>
    </form>
</body>
</html>
