<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.customer.customerManage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>客户管理</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "query") document.forms[0].submit();
            if (name == "add") openfwin("customerAdd.aspx?opt=a&rowID=", 760, 520);
            if (name == "edit") withSelected(grid1, "rowID", function (id) { openfwin("customerAdd.aspx?opt=e&rowID=" + id, 760, 520); });
            if (name == "del") withSelected(grid1, "rowID", function (id) { if (confirm("确定删除？")) cb1.PerformCallback("2"); });
            if (name == "see") withSelected(grid1, "rowID", function (id) { openfwin("customerDetail.aspx?opt=e&rowID=" + id, 760, 520); });
            if (name == "visit") withSelected(grid1, "rowID", function (id) { openfwin("customerReturnAdd.aspx?opt=a&rowID=" + id); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items>
            <dx:MenuItem Name="query" Text="查询" /><dx:MenuItem Name="add" Text="新增" /><dx:MenuItem Name="edit" Text="修改" />
            <dx:MenuItem Name="del" Text="删除" /><dx:MenuItem Name="see" Text="查看" /><dx:MenuItem Name="visit" Text="回访" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <table><tr>
        <td><asp:Label ID="Label4" runat="server" Text="项目" /></td>
        <td><dx:ASPxComboBox ID="projectNoComo" runat="server" TextField="projectName" ValueField="projectNo" ValueType="System.String" /></td>
        <td><asp:Label ID="Label2" runat="server" Text="身份证号" /></td><td><dx:ASPxTextBox ID="tx_cardID" runat="server" /></td>
        <td><asp:Label ID="Label3" runat="server" Text="手机" /></td><td><dx:ASPxTextBox ID="tx_mobileTel" runat="server" /></td>
        <td><asp:Label ID="Label1" runat="server" Text="客户姓名" /></td><td><dx:ASPxTextBox ID="tx_customerName" runat="server" /></td>
    </tr></table>
    <asp:HiddenField ID="myhidden" runat="server" />
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="projectName" Caption="项目" />
            <dx:GridViewDataTextColumn FieldName="customerNo" Caption="客户编号" />
            <dx:GridViewDataTextColumn FieldName="customerName" Caption="客户姓名" />
            <dx:GridViewDataTextColumn FieldName="sexName" Caption="性别" />
            <dx:GridViewDataTextColumn FieldName="cardID" Caption="身份证号" />
            <dx:GridViewDataTextColumn FieldName="mobileTel" Caption="手机" />
            <dx:GridViewDataTextColumn FieldName="workTel" Caption="办公电话" />
            <dx:GridViewDataTextColumn FieldName="customerType" Caption="客户类型" />
            <dx:GridViewDataTextColumn FieldName="salePerson" Caption="置业顾问" />
            <dx:GridViewDataTextColumn FieldName="VIPCode" Caption="VIP编号" />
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
    <asp:SqlDataSource ID="linqDataProjectNo" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectNo, projectName FROM projectDeatil ORDER BY projectNo" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT c.rowID, p.projectName, c.customerNo, c.customerName, c.sexName, c.cardID, c.mobileTel, c.workTel, c.customerType, c.salePerson, c.VIPCode FROM costumerDetail c LEFT JOIN projectDeatil p ON p.projectNo = c.projectNo WHERE c.projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID)) AND c.projectNo LIKE @projectNo AND ISNULL(c.cardID, '') LIKE '%' + @cardID + '%' AND ISNULL(c.mobileTel, '') LIKE '%' + @mobileTel + '%' AND ISNULL(c.customerName, '') LIKE '%' + @customerName + '%' ORDER BY c.customerNo">
        <SelectParameters>
            <asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" DefaultValue="0" />
            <asp:ControlParameter Name="projectNo" ControlID="projectNoComo" PropertyName="Value" Type="String" DefaultValue="%" />
            <asp:ControlParameter Name="cardID" ControlID="tx_cardID" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="mobileTel" ControlID="tx_mobileTel" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="customerName" ControlID="tx_customerName" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
