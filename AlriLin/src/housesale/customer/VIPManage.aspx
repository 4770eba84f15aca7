<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.customer.VIPManage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>VIP管理</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "query") document.forms[0].submit();
            if (name == "add") openfwin("VIPAdd.aspx?opt=a&rowID=", 760, 420);
            if (name == "add11") openfwin("VIPAdd11.aspx?opt=a&rowID=", 760, 420);
            if (name == "edit") withSelected(grid1, "rowID", function (id) { openfwin("VIPAdd.aspx?opt=e&rowID=" + id, 760, 420); });
            if (name == "del") withSelected(grid1, "rowID", function (id) { if (confirm("确定删除？")) cb1.PerformCallback("2"); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="myhidden" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items>
            <dx:MenuItem Name="query" Text="查询" />
            <dx:MenuItem Name="addMenu" Text="新增"><Items><dx:MenuItem Name="add" Text="选择客户新增" /><dx:MenuItem Name="add11" Text="按项目新增" /></Items></dx:MenuItem>
            <dx:MenuItem Name="edit" Text="修改" /><dx:MenuItem Name="del" Text="删除" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <table><tr>
        <td><asp:Label ID="Label5" runat="server" Text="项目" /></td>
        <td><dx:ASPxComboBox ID="projectNoComo" runat="server" TextField="projectName" ValueField="projectNo" ValueType="System.String" /></td>
        <td><asp:Label ID="Label2" runat="server" Text="身份证号" /></td><td><dx:ASPxTextBox ID="tx_cardID" runat="server" /></td>
        <td><asp:Label ID="Label1" runat="server" Text="客户姓名" /></td><td><dx:ASPxTextBox ID="tx_customerName" runat="server" /></td>
        <td><asp:Label ID="Label4" runat="server" Text="VIP编号" /></td><td><dx:ASPxTextBox ID="tx_VIPNo" runat="server" /></td>
    </tr></table>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="VIPNo" Caption="VIP编号" />
            <dx:GridViewDataTextColumn FieldName="customerNo" Caption="客户编号" />
            <dx:GridViewDataTextColumn FieldName="customerName" Caption="客户姓名" />
            <dx:GridViewDataTextColumn FieldName="cardID" Caption="身份证号" />
            <dx:GridViewDataTextColumn FieldName="mobileTel" Caption="手机" />
            <dx:GridViewDataTextColumn FieldName="saleMoney" Caption="VIP金额" />
            <dx:GridViewDataTextColumn FieldName="signingDate" Caption="签约日期" />
            <dx:GridViewDataTextColumn FieldName="effecDate" Caption="生效日期" />
            <dx:GridViewDataTextColumn FieldName="salePerson" Caption="置业顾问" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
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
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT v.rowID, v.VIPNo, v.customerNo, v.customerName, v.cardID, v.mobileTel, v.saleMoney, v.signingDate, v.effecDate, v.salePerson FROM VIPDetial v JOIN costumerDetail c ON c.customerNo = v.customerNo WHERE c.projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID)) AND c.projectNo LIKE @projectNo AND ISNULL(v.cardID, '') LIKE '%' + @cardID + '%' AND ISNULL(v.customerName, '') LIKE '%' + @customerName + '%' AND ISNULL(v.VIPNo, '') LIKE '%' + @VIPNo + '%' ORDER BY v.VIPNo">
        <SelectParameters>
            <asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" DefaultValue="0" />
            <asp:ControlParameter Name="projectNo" ControlID="projectNoComo" PropertyName="Value" Type="String" DefaultValue="%" />
            <asp:ControlParameter Name="cardID" ControlID="tx_cardID" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="customerName" ControlID="tx_customerName" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="VIPNo" ControlID="tx_VIPNo" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
