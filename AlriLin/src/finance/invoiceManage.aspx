<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.finance.invoiceManage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>发票登记</title>
    <script type="text/javascript">
        function saveDone(r) {
            if (r == "t") { alert("保存成功！"); location.href = location.href; }
            else alert("保存失败！");
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>已收金额</td><td><dx:ASPxTextBox ID="ysjeASPxTextBox" runat="server" ReadOnly="True" /></td>
            <td>已开发票金额</td><td><dx:ASPxTextBox ID="ykfpASPxTextBox" runat="server" ReadOnly="True" /></td>
            <td>未开发票金额</td><td><dx:ASPxTextBox ID="wkfpASPxTextBox" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>业务编号</td><td><dx:ASPxTextBox ID="businessNoASPxTextBox" runat="server" ReadOnly="True" /></td>
            <td>房屋编号</td><td><dx:ASPxTextBox ID="houseNoASPxTextBox" runat="server" ReadOnly="True" /></td>
            <td>房屋名称</td><td><dx:ASPxTextBox ID="houseNameASPxTextBox" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>客户编号</td><td><dx:ASPxTextBox ID="customerNoASPxTextBox" runat="server" ReadOnly="True" /></td>
            <td>客户姓名</td><td><dx:ASPxTextBox ID="customerNameASPxTextBox" runat="server" ReadOnly="True" /></td>
            <td>身份证号</td><td><dx:ASPxTextBox ID="cardIDASPxTextBox" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>发票日期</td><td><dx:ASPxDateEdit ID="invoiceDateASPxDateEdit" runat="server" /></td>
            <td>发票号</td><td><dx:ASPxTextBox ID="invoiceNoASPxTextBox" runat="server" /></td>
            <td>发票金额</td><td><dx:ASPxTextBox ID="invoiceMoneyASPxTextBox" runat="server" /></td></tr>
        <tr><td>发票说明</td><td colspan="5"><dx:ASPxTextBox ID="invoiceNoteASPxTextBox" runat="server" Width="100%" /></td></tr>
        <tr><td>登记人</td><td><dx:ASPxTextBox ID="regPersonASPxTextBox" runat="server" ReadOnly="True" /></td>
            <td>登记日期</td><td><dx:ASPxDateEdit ID="regDateASPxDateEdit" runat="server" ReadOnly="True" /></td><td></td><td></td></tr>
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
