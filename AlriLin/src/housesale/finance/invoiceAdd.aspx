<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.finance.invoiceAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>发票登记</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxHiddenField ID="ASPxHiddenField1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <table>
        <tr><td>业务编号</td><td><dx:ASPxTextBox ID="businessNo" runat="server" /></td>
            <td>房屋编号</td><td><dx:ASPxTextBox ID="houseNo" runat="server" /></td></tr>
        <tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseName" runat="server" /></td>
            <td>客户编号</td><td><dx:ASPxTextBox ID="customerNo" runat="server" /></td></tr>
        <tr><td>客户姓名</td><td><dx:ASPxTextBox ID="customerName" runat="server" /></td>
            <td>身份证号</td><td><dx:ASPxTextBox ID="cardID" runat="server" /></td></tr>
        <tr><td>发票日期</td><td><dx:ASPxTextBox ID="invoiceDate" runat="server" NullText="yyyy-MM-dd" /></td>
            <td>发票号</td><td><dx:ASPxTextBox ID="invoiceNo" runat="server" /></td></tr>
        <tr><td>发票金额</td><td><dx:ASPxTextBox ID="invoiceMoney" runat="server" /></td>
            <td>登记人</td><td><dx:ASPxTextBox ID="regPerson" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>发票说明</td><td colspan="3"><dx:ASPxTextBox ID="invoiceNote" runat="server" Width="100%" /></td></tr>
    </table>
    </ContentTemplate></asp:UpdatePanel>
    <input type="button" value="保存" onclick="cb1.PerformCallback('0')" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { saved(e.result); }" CallbackError="function(s, e) { alert('保存失败：' + e.message); }" />
    </dx:ASPxCallback>
    <asp:LinqDataSource ID="LinqDataAcceptType" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
    <asp:LinqDataSource ID="LinqDataItemsName" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
    <asp:LinqDataSource ID="LinqDataPayType" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
    </form>
</body>
</html>
