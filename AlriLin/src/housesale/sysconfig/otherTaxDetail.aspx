<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.otherTaxDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>其他税费</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "add") openfwin("otherTaxDetailAdd.aspx?opt=a&rowID=");
            if (name == "edit") withSelected(grid1, "rowID", function (id) { openfwin("otherTaxDetailAdd.aspx?opt=e&rowID=" + id); });
            if (name == "del") withSelected(grid1, "rowID", function (id) { if (confirm("确定删除？")) cb1.PerformCallback("2"); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items>
            <dx:MenuItem Name="add" Text="新增" /><dx:MenuItem Name="edit" Text="修改" /><dx:MenuItem Name="del" Text="删除" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:HiddenField ID="myhidden" runat="server" />
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="projectName" Caption="项目" />
            <dx:GridViewDataTextColumn FieldName="modeName" Caption="付款方式" />
            <dx:GridViewDataTextColumn FieldName="feeCode" Caption="费用代码" />
            <dx:GridViewDataTextColumn FieldName="feeName" Caption="费用名称" />
            <dx:GridViewDataTextColumn FieldName="feeFormula" Caption="计算公式" />
            <dx:GridViewDataTextColumn FieldName="feeUnit" Caption="单位" />
            <dx:GridViewDataTextColumn FieldName="feeNote" Caption="备注" />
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
    <asp:SqlDataSource ID="linqDataProjectNo" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectNo, projectName FROM projectDeatil ORDER BY projectNo" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT t.rowID, t.projectNo, p.projectName, t.modeCode, t.modeName, t.feeCode, t.feeName, t.feeFormula, t.feeUnit, t.feeNote FROM otherTaxDetail t LEFT JOIN projectDeatil p ON p.projectNo = t.projectNo ORDER BY t.projectNo, t.modeCode, t.feeCode" />
    </form>
</body>
</html>
