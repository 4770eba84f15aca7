<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.oweMoney" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>欠款统计</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu2" runat="server">
        <Items><dx:MenuItem Name="query" Text="刷新" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { grid1.Refresh(); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource2" KeyFieldName="businessNo" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="businessNo" Caption="业务编号" />
            <dx:GridViewDataTextColumn FieldName="houseName" Caption="房屋" />
            <dx:GridViewDataTextColumn FieldName="roomNo" Caption="房号" />
            <dx:GridViewDataTextColumn FieldName="shouldDate" Caption="应收日期" />
            <dx:GridViewDataTextColumn FieldName="shouleMoney" Caption="应收金额" />
            <dx:GridViewDataTextColumn FieldName="acceptMoney" Caption="已收金额" />
            <dx:GridViewDataTextColumn FieldName="owed" Caption="欠款" />
        </Columns>
        <SettingsPager PageSize="30" />
    </dx:ASPxGridView>
    <dx:ASPxPopupMenu ID="ASPxPopupMenu1" runat="server" PopupElementID="grid1" AutoPostBack="True" OnItemClick="ASPxPopupMenu1_ItemClick">
        <Items>
            <dx:MenuItem Name="trueGroup" Text="显示分组栏" /><dx:MenuItem Name="falseGroup" Text="隐藏分组栏" />
            <dx:MenuItem Name="trueFilter" Text="显示过滤行" /><dx:MenuItem Name="falseFilter" Text="隐藏过滤行" />
            <dx:MenuItem Name="exportXLS" Text="导出XLS" /><dx:MenuItem Name="exportPDF" Text="导出PDF" />
        </Items>
    </dx:ASPxPopupMenu>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="grid1" />
    <asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT businessNo, houseName, roomNo, shouldDate, shouleMoney, acceptMoney, owed FROM vi_houseGathering WHERE owed > 0 AND projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID)) ORDER BY shouldDate">
        <SelectParameters><asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
