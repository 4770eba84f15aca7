<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.customer.VIPAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>VIP登记</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        // the customer picker (searchCustomer.aspx) hands back its choice here
        function pickCustomer(no, name, email) {
            document.getElementById("customerEmailHidden").value = email;
            cb1.PerformCallback(no);
        }
        function fillCustomer(s) {
            customerNameBtnEdit.SetText(s.cp_customerNameTextBox || "");
            ASPxTxtB_cardID.SetText(s.cp_cardIDTextBox || "");
            ASPxTxtB_mobileTel.SetText(s.cp_mobileTelTextBox || "");
            ASPxTxtB_workTel.SetText(s.cp_workTelTextBox || "");
            ASPxTxtB_zipCode.SetText(s.cp_zipCodeTextBox || "");
            ASPxTxtB_newsAddress.SetText(s.cp_newsAddressTextBox || "");
            customerNo.SetText(s.cp_customerNoTextBox || "");
            document.getElementById("customerNoHidden").value = s.cp_customerNoTextBox || "";
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="myhidden" runat="server" />
    <asp:HiddenField ID="customerEmailHidden" runat="server" />
    <asp:HiddenField ID="customerNoHidden" runat="server" />
    <table>
        <tr><td>客户姓名</td><td><dx:ASPxButtonEdit ID="customerNameBtnEdit" runat="server">
                <Buttons><dx:EditButton Text="..." /></Buttons>
                <ClientSideEvents ButtonClick="function(s, e) { openfwin('searchCustomer.aspx', 640, 360); }" />
            </dx:ASPxButtonEdit></td>
            <td>客户编号</td><td><dx:ASPxTextBox ID="customerNo" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>身份证号</td><td><dx:ASPxTextBox ID="ASPxTxtB_cardID" runat="server" /></td>
            <td>手机</td><td><dx:ASPxTextBox ID="ASPxTxtB_mobileTel" runat="server" /></td></tr>
        <tr><td>办公电话</td><td><dx:ASPxTextBox ID="ASPxTxtB_workTel" runat="server" /></td>
            <td>邮编</td><td><dx:ASPxTextBox ID="ASPxTxtB_zipCode" runat="server" /></td></tr>
        <tr><td>通讯地址</td><td colspan="3"><dx:ASPxTextBox ID="ASPxTxtB_newsAddress" runat="server" Width="100%" /></td></tr>
        <tr><td>VIP编号</td><td><dx:ASPxTextBox ID="ASPxTxtB_VIPNo" runat="server" /></td>
            <td>VIP金额</td><td><dx:ASPxTextBox ID="ASPxTxtB_saleMoney" runat="server" /></td></tr>
        <tr><td>签约日期</td><td><dx:ASPxDateEdit ID="ASPxDateE_signingDate" runat="server" /></td>
            <td>生效日期</td><td><dx:ASPxDateEdit ID="ASPxDateE_effecDate" runat="server" /></td></tr>
        <tr><td>置业顾问</td><td><dx:ASPxComboBox ID="cm_salePerson" runat="server" TextField="empName" ValueField="empName" ValueType="System.String" /></td>
            <td>购买原因</td><td><dx:ASPxComboBox ID="ASPxCmB_customerSource2" runat="server" DataSourceID="LinqDataSource1" TextField="codename" ValueField="codename" ValueType="System.String" /></td></tr>
        <tr><td>备注</td><td colspan="3"><dx:ASPxMemo ID="ASPxMemo_Note" runat="server" Width="100%" Rows="3" /></td></tr>
    </table>
    <input type="button" value="保存" onclick="cb2.PerformCallback('0')" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxCallback ID="ASPxCallback2" ClientInstanceName="cb2" runat="server" OnCallback="ASPxCallback2_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { saved(e.result); }" CallbackError="function(s, e) { alert('保存失败：' + e.message); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="LinqDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="购买原因" /></SelectParameters>
    </asp:SqlDataSource>
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { fillCustomer(s); }" />
    </dx:ASPxCallback>
    </form>
</body>
</html>
