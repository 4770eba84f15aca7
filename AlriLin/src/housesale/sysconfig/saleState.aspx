<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.saleState" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>销售状态</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items><dx:MenuItem Name="edit" Text="修改" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { withSelected(gridData, 'rowID', function (id) { openfwin('saleStateAdd.aspx?opt=e&rowID=' + id); }); }" />
    </dx:ASPxMenu>
    <asp:HiddenField ID="myhidden" runat="server" />
    <dx:ASPxGridView ID="gridData" ClientInstanceName="gridData" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID"
        AutoGenerateColumns="False" OnHtmlDataCellPrepared="gridData_HtmlDataCellPrepared">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="code" Caption="代码" />
            <dx:GridViewDataTextColumn FieldName="codename" Caption="状态名称" />
            <dx:GridViewDataTextColumn FieldName="Color" Caption="颜色" />
            <dx:GridViewDataTextColumn FieldName="memo" Caption="备注" />
        </Columns>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, code, codename, Color, memo FROM houseState ORDER BY code" />
    </form>
</body>
</html>
