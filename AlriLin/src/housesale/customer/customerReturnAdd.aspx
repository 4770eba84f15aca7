<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.customer.customerReturnAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>客户回访</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="myhidden" runat="server" />
    <asp:HiddenField ID="myhidden1" runat="server" />
    <table>
        <tr><td>客户姓名</td><td><dx:ASPxTextBox ID="tx_customerName" runat="server" ReadOnly="True" /></td>
            <td>回访日期</td><td><dx:ASPxDateEdit ID="dt_returnVisitDate" runat="server" /></td>
            <td>回访人</td><td><dx:ASPxComboBox ID="cm_returnVisitPerson" runat="server" TextField="empName" ValueField="empName" ValueType="System.String" /></td></tr>
        <tr><td>回访记录</td><td colspan="5"><dx:ASPxMemo ID="mm_returnVIsitNote" runat="server" Width="100%" Rows="3" /></td></tr>
    </table>
    <input type="button" value="保存" onclick="cb2.PerformCallback('0')" />
    <input type="button" value="删除" onclick="withSelected(ASPxGridView1, 'rowID', function (id) { if (confirm('确定删除？')) cb1.PerformCallback('2'); })" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxGridView ID="ASPxGridView1" ClientInstanceName="ASPxGridView1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="returnVisitDate" Caption="回访日期" />
            <dx:GridViewDataTextColumn FieldName="returnVisitPerson" Caption="回访人" />
            <dx:GridViewDataTextColumn FieldName="returnVIsitNote" Caption="回访记录" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxCallback ID="ASPxCallback2" ClientInstanceName="cb2" runat="server" OnCallback="ASPxCallback2_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { if (e.result == 't') ASPxGridView1.Refresh(); else alert('保存失败！'); }" CallbackError="function(s, e) { alert('保存失败：' + e.message); }" />
    </dx:ASPxCallback>
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { ASPxGridView1.Refresh(); }" />
    </dx:ASPxCallback>
    <asp:LinqDataSource ID="SqlDS1" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="empManage" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, returnVisitDate, returnVisitPerson, returnVIsitNote FROM costumerReturn WHERE customerNo = @customerNo ORDER BY returnVisitDate DESC">
        <SelectParameters><asp:ControlParameter Name="customerNo" ControlID="myhidden" PropertyName="Value" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" /></SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
