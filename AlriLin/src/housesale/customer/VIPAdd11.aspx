<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.customer.VIPAdd11" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>VIP登记</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        // the callback answers [[[name, sex, cardID], customerNo], ...] for the chosen project
        var customers = [];
        function fillCustomers(result) {
            customers = eval(result);
            customerNameComo.ClearItems();
            for (var i = 0; i < customers.length; i++) customerNameComo.AddItem(customers[i][0][0], customers[i][1]);
        }
        function pickCustomer(s) {
            for (var i = 0; i < customers.length; i++)
                if (customers[i][1] == s.GetValue()) { customerNo.SetText(customers[i][1]); ASPxTxtB_cardID.SetText(customers[i][0][2]); }
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="myhidden" runat="server" />
    <table>
        <tr><td>项目</td><td><dx:ASPxComboBox ID="projectNoComo" runat="server" DataSourceID="linqDataProjectNo" TextField="projectName" ValueField="projectNo" ValueType="System.String">
                <ClientSideEvents SelectedIndexChanged="function(s, e) { cb1.PerformCallback(s.GetValue()); }" />
            </dx:ASPxComboBox><dx:ASPxTextBox ID="proNO" runat="server" ClientVisible="False" /></td>
            <td>客户姓名</td><td><dx:ASPxComboBox ID="customerNameComo" runat="server" DropDownStyle="DropDown" ValueType="System.String">
                <ClientSideEvents SelectedIndexChanged="function(s, e) { pickCustomer(s); }" />
            </dx:ASPxComboBox></td></tr>
        <tr><td>客户编号</td><td><dx:ASPxTextBox ID="customerNo" runat="server" ReadOnly="True" /></td><td></td><td></td></tr>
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
        <ClientSideEvents CallbackComplete="function(s, e) { fillCustomers(e.result); }" />
    </dx:ASPxCallback>
    <asp:LinqDataSource ID="linqDataProjectNo" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="projectDeatil" />
    </form>
</body>
</html>
