<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.finance.inquireShousesource" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>房源查询</title>
</head>
<body>
    <form id="form1" runat="server">
    项目 <dx:ASPxComboBox ID="itemsNameComboBox" runat="server" TextField="projectName" ValueField="projectNo" ValueType="System.String" />
    <input type="submit" value="查询" />
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="businessNo" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="projectName" Caption="项目" />
            <dx:GridViewDataTextColumn FieldName="businessNo" Caption="业务编号" />
            <dx:GridViewDataTextColumn FieldName="houseName" Caption="房屋" />
            <dx:GridViewDataTextColumn FieldName="saleArea" Caption="销售面积" />
            <dx:GridViewDataTextColumn FieldName="saleTotal" Caption="销售总价" />
            <dx:GridViewDataTextColumn FieldName="realArea" Caption="实测面积" />
            <dx:GridViewDataTextColumn FieldName="realMoney" Caption="实测总价" />
            <dx:GridViewDataTextColumn FieldName="adjustArea" Caption="面积差" />
            <dx:GridViewDataTextColumn FieldName="adjustMoney" Caption="补差金额" />
            <dx:GridViewDataTextColumn FieldName="customerName" Caption="客户姓名" />
            <dx:GridViewDataTextColumn FieldName="cardID" Caption="身份证号" />
            <dx:GridViewDataTextColumn FieldName="mobileTel" Caption="手机" />
            <dx:GridViewDataTextColumn FieldName="salePerson" Caption="置业顾问" />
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
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectName, businessNo, houseName, saleArea, saleTotal, realArea, realMoney, adjustArea, adjustMoney, customerName, cardID, mobileTel, salePerson FROM Vi_CxhouseSalesource WHERE projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID)) AND projectNo LIKE @projectNo ORDER BY projectNo, businessNo">
        <SelectParameters>
            <asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" DefaultValue="0" />
            <asp:ControlParameter Name="projectNo" ControlID="itemsNameComboBox" PropertyName="Value" Type="String" DefaultValue="%" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
