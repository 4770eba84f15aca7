<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.finance.incomeDetailAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>收款登记</title>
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
            <td>房号</td><td><dx:ASPxTextBox ID="roomNo" runat="server" /></td></tr>
        <tr><td>收款日期</td><td><dx:ASPxDateEdit ID="acceptDate" runat="server" /></td>
            <td>收款金额</td><td><dx:ASPxTextBox ID="acceptMoney" runat="server" /></td></tr>
        <tr><td>收款类型</td><td><dx:ASPxComboBox ID="acceptType" runat="server" DataSourceID="LinqDataAcceptType" TextField="codename" ValueField="code" ValueType="System.String" DropDownStyle="DropDown" /></td>
            <td>支付方式</td><td><dx:ASPxComboBox ID="payType" runat="server" DataSourceID="LinqDataPayType" TextField="codename" ValueField="code" ValueType="System.String" DropDownStyle="DropDown" /></td></tr>
        <tr><td>款项名称</td><td><dx:ASPxComboBox ID="itemsName" runat="server" DataSourceID="LinqDataItemsName" TextField="codename" ValueField="code" ValueType="System.String" DropDownStyle="DropDown" /></td>
            <td>收款人</td><td><dx:ASPxTextBox ID="acceptPerson" runat="server" /></td></tr>
        <tr><td>票据号</td><td><dx:ASPxTextBox ID="invoiceNo" runat="server" /></td>
            <td>票据类型</td><td><dx:ASPxTextBox ID="invoiceType" runat="server" /></td></tr>
        <tr><td>备注</td><td colspan="3"><dx:ASPxMemo ID="Note" runat="server" Width="100%" Rows="2" /></td></tr>
    </table>
    </ContentTemplate></asp:UpdatePanel>
    <input type="button" value="保存" onclick="cb1.PerformCallback('0')" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { saved(e.result); }" CallbackError="function(s, e) { alert('保存失败：' + e.message); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="LinqDataAcceptType" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="收款类型" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataItemsName" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="款项名称" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataPayType" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="支付方式" /></SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
