<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.finance.incomeDetail" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>收款明细</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "query") document.forms[0].submit();
            if (name == "add") openfwin("incomeDetailAdd.aspx?opt=a&rowID=", 720, 360);
            if (name == "edit") withSelected(grid1, "rowID", function (id) { ASPxHiddenField1.Set("rowID", id); cb2.PerformCallback(id); });
            if (name == "del") withSelected(grid1, "rowID", function (id) { if (confirm("确定删除？")) cb1.PerformCallback(id); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxHiddenField ID="ASPxHiddenField1" runat="server" ClientInstanceName="ASPxHiddenField1" />
    <dx:ASPxMenu ID="ASPxMenu2" runat="server">
        <Items>
            <dx:MenuItem Name="query" Text="查询" />
            <dx:MenuItem Name="reg" Text="登记"><Items><dx:MenuItem Name="add" Text="新增" /><dx:MenuItem Name="edit" Text="修改" /></Items></dx:MenuItem>
            <dx:MenuItem Name="del" Text="删除" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <table>
        <tr><td>项目</td><td><dx:ASPxComboBox ID="projectNoComo" runat="server" TextField="projectName" ValueField="projectNo" ValueType="System.String" /></td>
            <td><asp:Label ID="Label2" runat="server" Text="房屋" /></td><td><dx:ASPxTextBox ID="houseNameTextBox" runat="server" /></td>
            <td><asp:Label ID="Label9" runat="server" Text="房号" /></td><td><dx:ASPxTextBox ID="roomNoTextBox" runat="server" /></td>
            <td><asp:Label ID="Label10" runat="server" Text="收款类型" /></td><td><dx:ASPxComboBox ID="acceptTypeComboBox" runat="server" DataSourceID="LinqDataAcceptType" TextField="name" ValueField="codename" ValueType="System.String" /></td></tr>
        <tr><td><asp:Label ID="Label5" runat="server" Text="收款日期" /></td><td><dx:ASPxDateEdit ID="beginDateEdit" runat="server" /></td>
            <td><asp:Label ID="Label6" runat="server" Text="至" /></td><td><dx:ASPxDateEdit ID="endDateEdit" runat="server" /></td>
            <td><asp:Label ID="Label3" runat="server" Text="支付方式" /></td><td><dx:ASPxComboBox ID="payTypeComboBox" runat="server" DataSourceID="LinqDataPayType" TextField="name" ValueField="codename" ValueType="System.String" /></td>
            <td><asp:Label ID="Label4" runat="server" Text="款项名称" /></td><td><dx:ASPxComboBox ID="itemsNameComboBox" runat="server" DataSourceID="LinqDataItemsName" TextField="name" ValueField="codename" ValueType="System.String" /></td></tr>
    </table>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="businessNo" Caption="业务编号" />
            <dx:GridViewDataTextColumn FieldName="houseName" Caption="房屋" />
            <dx:GridViewDataTextColumn FieldName="roomNo" Caption="房号" />
            <dx:GridViewDataTextColumn FieldName="acceptDate" Caption="收款日期" />
            <dx:GridViewDataTextColumn FieldName="acceptMoney" Caption="收款金额" />
            <dx:GridViewDataTextColumn FieldName="acceptTypeName" Caption="收款类型" />
            <dx:GridViewDataTextColumn FieldName="payTypeName" Caption="支付方式" />
            <dx:GridViewDataTextColumn FieldName="itemsName" Caption="款项名称" />
            <dx:GridViewDataTextColumn FieldName="invoiceNo" Caption="票据号" />
            <dx:GridViewDataTextColumn FieldName="acceptPerson" Caption="收款人" />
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
    <dx:ASPxCallback ID="ASPxCallback2" ClientInstanceName="cb2" runat="server" OnCallback="ASPxCallback2_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { openfwin('incomeDetailAdd.aspx?opt=e&rowID=' + e.parameter, 720, 360); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="LinqDataAcceptType" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT '%' AS codename, '全部' AS name, '' AS code UNION ALL SELECT codename, codename, code FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="收款类型" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataItemsName" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT '%' AS codename, '全部' AS name, '' AS code UNION ALL SELECT codename, codename, code FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="款项名称" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataPayType" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT '%' AS codename, '全部' AS name, '' AS code UNION ALL SELECT codename, codename, code FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="支付方式" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT d.rowID, d.businessNo, d.houseName, d.roomNo, d.acceptDate, d.acceptMoney, ISNULL(a.codename, d.acceptType) AS acceptTypeName, ISNULL(p.codename, d.payType) AS payTypeName, d.itemsName, d.invoiceNo, d.acceptPerson FROM houseGatheringDetail d LEFT JOIN codeDictionary a ON a.typeName = '收款类型' AND a.code = d.acceptType LEFT JOIN codeDictionary p ON p.typeName = '支付方式' AND p.code = d.payType WHERE d.houseNo IN (SELECT houseNo FROM houseDetail WHERE projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID)) AND projectNo LIKE @projectNo) AND ISNULL(d.houseName, '') LIKE '%' + @houseName + '%' AND ISNULL(d.roomNo, '') LIKE '%' + @roomNo + '%' AND ISNULL(a.codename, ISNULL(d.acceptType, '')) LIKE @acceptType AND ISNULL(p.codename, ISNULL(d.payType, '')) LIKE @payType AND ISNULL(d.itemsName, '') LIKE @itemsName AND LEFT(ISNULL(d.acceptDate, ''), 10) BETWEEN @beginDate AND @endDate ORDER BY d.acceptDate DESC">
        <SelectParameters>
            <asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" DefaultValue="0" />
            <asp:ControlParameter Name="projectNo" ControlID="projectNoComo" PropertyName="Value" Type="String" DefaultValue="%" />
            <asp:ControlParameter Name="houseName" ControlID="houseNameTextBox" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="roomNo" ControlID="roomNoTextBox" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="acceptType" ControlID="acceptTypeComboBox" PropertyName="Value" Type="String" DefaultValue="%" />
            <asp:ControlParameter Name="payType" ControlID="payTypeComboBox" PropertyName="Value" Type="String" DefaultValue="%" />
            <asp:ControlParameter Name="itemsName" ControlID="itemsNameComboBox" PropertyName="Value" Type="String" DefaultValue="%" />
            <asp:ControlParameter Name="beginDate" ControlID="beginDateEdit" PropertyName="Text" Type="String" DefaultValue="0000-00-00" />
            <asp:ControlParameter Name="endDate" ControlID="endDateEdit" PropertyName="Text" Type="String" DefaultValue="9999-99-99" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
