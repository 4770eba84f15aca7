<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.finance.incomeExpense" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>收款登记</title>
    <script type="text/javascript">
        function saveDone(r) {
            if (r == "t") { alert("保存成功！"); acceptMoney.SetText(""); }
            else if (r == "1") alert("收款金额必须是数字！");
            else alert("保存失败！");
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>业务编号</td><td><dx:ASPxTextBox ID="businessNo" runat="server" ReadOnly="True" /></td>
            <td>房屋编号</td><td><dx:ASPxTextBox ID="houseNo" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseName" runat="server" ReadOnly="True" /></td>
            <td>房号</td><td><dx:ASPxTextBox ID="roomCode" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>收款日期</td><td><dx:ASPxDateEdit ID="acceptDateASPxDateEdit" runat="server" EditFormatString="yyyy-MM-dd HH:mm:ss" /></td>
            <td>收款金额</td><td><dx:ASPxTextBox ID="acceptMoney" runat="server" /></td></tr>
        <tr><td>收款类型</td><td><dx:ASPxComboBox ID="acceptType" runat="server" TextField="codename" ValueField="code" ValueType="System.String" /></td>
            <td>支付方式</td><td><dx:ASPxComboBox ID="payType" runat="server" TextField="codename" ValueField="code" ValueType="System.String" /></td></tr>
        <tr><td>款项名称</td><td><dx:ASPxComboBox ID="itemsName" runat="server" TextField="codename" ValueField="code" ValueType="System.String" /></td>
            <td>收款人</td><td><dx:ASPxTextBox ID="acceptPerson" runat="server" /></td></tr>
        <tr><td>票据号</td><td><dx:ASPxTextBox ID="invoiceNo" runat="server" /></td>
            <td>票据类型</td><td><dx:ASPxTextBox ID="invoiceType" runat="server" /></td></tr>
        <tr><td>备注</td><td colspan="3"><dx:ASPxTextBox ID="Note" runat="server" Width="100%" /></td></tr>
    </table>
    <input type="button" value="保存" onclick="cb2.PerformCallback('0')" />
    <input type="button" value="返回" onclick="history.back()" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback" />
    <dx:ASPxCallback ID="ASPxCallback2" ClientInstanceName="cb2" runat="server" OnCallback="ASPxCallback2_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { saveDone(e.result); }" CallbackError="function(s, e) { alert('保存失败：' + e.message); }" />
    </dx:ASPxCallback>
    </form>
</body>
</html>
