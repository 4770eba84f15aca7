<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.payMode" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>付款方式</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "add") openfwin("payModeAdd.aspx?opt=a&rowID=");
            if (name == "edit") withSelected(grid1, "rowID", function (id) { openfwin("payModeAdd.aspx?opt=e&rowID=" + id); });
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
            <dx:GridViewDataTextColumn FieldName="modeCode" Caption="代码" />
            <dx:GridViewDataTextColumn FieldName="modeName" Caption="付款方式" />
            <dx:GridViewDataTextColumn FieldName="modeCheap" Caption="优惠" />
            <dx:GridViewDataTextColumn FieldName="depositMoney" Caption="定金" />
            <dx:GridViewDataTextColumn FieldName="onePayMoney" Caption="首付" />
            <dx:GridViewDataTextColumn FieldName="twoPayMoney" Caption="二期" />
            <dx:GridViewDataTextColumn FieldName="threePayMoney" Caption="三期" />
            <dx:GridViewDataTextColumn FieldName="publicMoney" Caption="公积金贷款" />
            <dx:GridViewDataTextColumn FieldName="loansMoney" Caption="商业贷款" />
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
        SelectCommand="SELECT m.rowID, m.projectNo, p.projectName, m.modeCode, m.modeName, m.modeCheap, m.depositMoney, m.onePayMoney, m.twoPayMoney, m.threePayMoney, m.publicMoney, m.loansMoney FROM payMode m LEFT JOIN projectDeatil p ON p.projectNo = m.projectNo ORDER BY m.projectNo, m.modeCode" />
    </form>
</body>
</html>
