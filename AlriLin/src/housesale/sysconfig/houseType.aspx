<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.houseType" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>户型设置</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "add") openfwin("houseTypeAdd.aspx?opt=a&rowID=", 760, 520);
            if (name == "edit") withSelected(grid1, "rowID", function (id) { cb2.PerformCallback(id); openfwin("houseTypeAdd.aspx?opt=e&rowID=" + id, 760, 520); });
            if (name == "del") withSelected(grid1, "rowID", function (id) { if (confirm("确定删除该户型？")) cb1.PerformCallback(id); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu2" runat="server">
        <Items>
            <dx:MenuItem Name="add" Text="新增" /><dx:MenuItem Name="edit" Text="修改" /><dx:MenuItem Name="del" Text="删除" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxHiddenField ID="ASPxHiddenField1" runat="server" />
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="projectName" Caption="项目" />
            <dx:GridViewDataTextColumn FieldName="holdsNo" Caption="户型代码" />
            <dx:GridViewDataTextColumn FieldName="holdsName" Caption="户型名称" />
            <dx:GridViewDataTextColumn FieldName="buildArea" Caption="建筑面积" />
            <dx:GridViewDataTextColumn FieldName="saleArea" Caption="销售面积" />
            <dx:GridViewDataTextColumn FieldName="setArea" Caption="套内面积" />
            <dx:GridViewDataTextColumn FieldName="publicArea" Caption="公摊面积" />
            <dx:GridViewDataTextColumn FieldName="toward" Caption="朝向" />
            <dx:GridViewDataTextColumn FieldName="updateType" Caption="户型类别" />
            <dx:GridViewDataTextColumn FieldName="logoNewName" Caption="户型图">
                <DataItemTemplate><img src='../..<%# Eval("logoRelativePath") %><%# Eval("logoNewName") %>' height="60" alt="" /></DataItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxPopupMenu ID="ASPxPopupMenu1" runat="server" PopupElementID="grid1" AutoPostBack="True" OnItemClick="ASPxPopupMenu1_ItemClick">
        <Items>
            <dx:MenuItem Name="trueGroup" Text="显示分组栏" /><dx:MenuItem Name="falseGroup" Text="隐藏分组栏" />
            <dx:MenuItem Name="trueFilter" Text="显示过滤行" /><dx:MenuItem Name="falseFilter" Text="隐藏过滤行" />
            <dx:MenuItem Name="exportXLS" Text="导出XLS" /><dx:MenuItem Name="exportPDF" Text="导出PDF" />
        </Items>
    </dx:ASPxPopupMenu>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="grid1" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { grid1.Refresh(); }" />
    </dx:ASPxCallback>
    <dx:ASPxCallback ID="ASPxCallback2" ClientInstanceName="cb2" runat="server" OnCallback="ASPxCallback2_Callback" />
    <asp:LinqDataSource ID="LinqDataToward" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
    <asp:LinqDataSource ID="LinqDataUpdateType" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
    <asp:SqlDataSource ID="linqDataProjectNo" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectNo, projectName FROM projectDeatil ORDER BY projectNo" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT h.rowID, h.projectNo, p.projectName, h.holdsNo, h.holdsName, h.buildArea, h.saleArea, h.setArea, h.publicArea, h.toward, h.updateType, u.logoRelativePath, u.logoNewName FROM houseType h LEFT JOIN projectDeatil p ON p.projectNo = h.projectNo LEFT JOIN uploadFileImage u ON u.YWrowID = CONVERT(NVARCHAR(MAX), h.rowID) ORDER BY h.projectNo, h.holdsNo" />
    </form>
</body>
</html>
