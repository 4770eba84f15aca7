<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.customer.inquireShouseRetreat" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>退房查询</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items><dx:MenuItem Name="query" Text="查询" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { document.forms[0].submit(); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <table><tr>
        <td><asp:Label ID="Label4" runat="server" Text="项目" /></td>
        <td><dx:ASPxComboBox ID="itemsNameComboBox" runat="server" TextField="projectName" ValueField="projectNo" ValueType="System.String" /></td>
        <td><asp:Label ID="Label2" runat="server" Text="置业顾问" /></td>
        <td><dx:ASPxComboBox ID="salePersonComboBox" runat="server" TextField="empName" ValueField="empNo" ValueType="System.String" /></td>
        <td><asp:Label ID="Label3" runat="server" Text="退房日期" /></td><td><dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" /></td>
        <td><asp:Label ID="Label1" runat="server" Text="至" /></td><td><dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" /></td>
    </tr></table>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource2" KeyFieldName="rowID" AutoGenerateColumns="False" OnProcessColumnAutoFilter="gridData_ProcessColumnAutoFilter">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="businessNo" Caption="业务编号" />
            <dx:GridViewDataTextColumn FieldName="houseName" Caption="房屋" />
            <dx:GridViewDataTextColumn FieldName="customerName" Caption="客户姓名" />
            <dx:GridViewDataTextColumn FieldName="cardID" Caption="身份证号" />
            <dx:GridViewDataTextColumn FieldName="mobileTel" Caption="手机" />
            <dx:GridViewDataTextColumn FieldName="saleTotal" Caption="成交总价" />
            <dx:GridViewDataTextColumn FieldName="deductMoney" Caption="扣款" />
            <dx:GridViewDataTextColumn FieldName="backReason" Caption="退房原因" />
            <dx:GridViewDataTextColumn FieldName="returnDate" Caption="退房日期" />
            <dx:GridViewDataTextColumn FieldName="empName" Caption="置业顾问" />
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
    <asp:LinqDataSource ID="linqDataProjectNo" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="projectDeatil" />
    <asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT h.rowID, h.businessNo, h.houseName, h.customerName, h.cardID, h.mobileTel, h.saleTotal, h.deductMoney, h.backReason, h.returnDate, e.empName FROM houseSale h LEFT JOIN empManage e ON CAST(e.empNO AS nvarchar(50)) = h.salePerson WHERE h.returnFlag = 1 AND h.houseNo IN (SELECT houseNo FROM houseDetail WHERE projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID)) AND projectNo LIKE @projectNo) AND ISNULL(h.salePerson, '') LIKE @salePerson AND (h.returnDate IS NULL OR LEFT(h.returnDate, 10) BETWEEN @beginDate AND @endDate) ORDER BY h.businessNo">
        <SelectParameters>
            <asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" DefaultValue="0" />
            <asp:ControlParameter Name="projectNo" ControlID="itemsNameComboBox" PropertyName="Value" Type="String" DefaultValue="%" />
            <asp:ControlParameter Name="salePerson" ControlID="salePersonComboBox" PropertyName="Value" Type="String" DefaultValue="%" />
            <asp:ControlParameter Name="beginDate" ControlID="ASPxDateEdit1" PropertyName="Text" Type="String" DefaultValue="0000-00-00" />
            <asp:ControlParameter Name="endDate" ControlID="ASPxDateEdit2" PropertyName="Text" Type="String" DefaultValue="9999-99-99" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
