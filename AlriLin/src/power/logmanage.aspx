<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.logmanage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>标志管理</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxMenu ID="ASPxMenu2" runat="server">
        <Items>
            <dx:MenuItem Name="1" Text="左标志" /><dx:MenuItem Name="2" Text="标题" />
            <dx:MenuItem Name="3" Text="中间" /><dx:MenuItem Name="4" Text="右标志" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { openfwin('logmanageAdd.aspx?indx=' + e.item.name, 760, 300); }" />
    </dx:ASPxMenu>
    <p>选择要替换的标志图片。</p>
    </form>
</body>
</html>
