<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.finance.invoiceDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>发票明细</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "query") document.forms[0].submit();
            if (name == "add") openfwin("invoiceAdd.aspx?opt=a&rowID=", 720, 320);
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
            <td><asp:Label ID="Label10" runat="server" Text="客户姓名" /></td><td><dx:ASPxTextBox ID="customerNameASPxTextBox" runat="server" /></td>
            <td><asp:Label ID="Label3" runat="server" Text="身份证号" /></td><td><dx:ASPxTextBox ID="cardIDASPxTextBox" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label5" runat="server" Text="发票日期" /></td><td><dx:ASPxDateEdit ID="beginDateEdit" runat="server" /></td>
            <td><asp:Label ID="Label6" runat="server" Text="至" /></td><td><dx:ASPxDateEdit ID="endDateEdit" runat="server" /></td>
            <td><asp:Label ID="Label4" runat="server" Text="发票号" /></td><td><dx:ASPxTextBox ID="invoiceNoASPxTextBox" runat="server" /></td><td></td><td></td></tr>
    </table>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="businessNo" Caption="业务编号" />
            <dx:GridViewDataTextColumn FieldName="houseName" Caption="房屋" />
            <dx:GridViewDataTextColumn FieldName="customerName" Caption="客户姓名" />
            <dx:GridViewDataTextColumn FieldName="cardID" Caption="身份证号" />
            <dx:GridViewDataTextColumn FieldName="invoiceDate" Caption="发票日期" />
            <dx:GridViewDataTextColumn FieldName="invoiceNo" Caption="发票号" />
            <dx:GridViewDataTextColumn FieldName="invoiceMoney" Caption="发票金额" />
            <dx:GridViewDataTextColumn FieldName="invoiceNote" Caption="发票说明" />
            <dx:GridViewDataTextColumn FieldName="regPerson" Caption="登记人" />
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

    <dx:ASPxGridViewExporter ID="ASPxGridViewExporter1" runat="server" GridViewID="grid1" />
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="grid1" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { grid1.Refresh(); }" />
    </dx:ASPxCallback>
    <dx:ASPxCallback ID="ASPxCallback2" ClientInstanceName="cb2" runat="server" OnCallback="ASPxCallback2_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { openfwin('invoiceDetailAdd.aspx?opt=e&rowID=' + e.parameter, 720, 320); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT i.rowID, i.businessNo, i.houseName, i.customerName, i.cardID, i.invoiceDate, i.invoiceNo, i.invoiceMoney, i.invoiceNote, i.regPerson FROM invoiceDetail i WHERE i.houseNo IN (SELECT houseNo FROM houseDetail WHERE projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID)) AND projectNo LIKE @projectNo) AND ISNULL(i.houseName, '') LIKE '%' + @houseName + '%' AND ISNULL(i.customerName, '') LIKE '%' + @customerName + '%' AND ISNULL(i.cardID, '') LIKE '%' + @cardID + '%' AND ISNULL(i.invoiceNo, '') LIKE '%' + @invoiceNo + '%' AND REPLACE(LEFT(ISNULL(i.invoiceDate, ''), 10), '-', '') BETWEEN REPLACE(@beginDate, '-', '') AND REPLACE(@endDate, '-', '') ORDER BY i.invoiceDate DESC">
        <SelectParameters>
            <asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" DefaultValue="0" />
            <asp:ControlParameter Name="projectNo" ControlID="projectNoComo" PropertyName="Value" Type="String" DefaultValue="%" />
            <asp:ControlParameter Name="houseName" ControlID="houseNameTextBox" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="customerName" ControlID="customerNameASPxTextBox" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="cardID" ControlID="cardIDASPxTextBox" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="invoiceNo" ControlID="invoiceNoASPxTextBox" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="beginDate" ControlID="beginDateEdit" PropertyName="Text" Type="String" DefaultValue="00000000" />
            <asp:ControlParameter Name="endDate" ControlID="endDateEdit" PropertyName="Text" Type="String" DefaultValue="99999999" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
