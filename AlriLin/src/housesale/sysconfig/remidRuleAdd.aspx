<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.remidRuleAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>提醒规则维护</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>规则代码</td><td><dx:ASPxTextBox ID="ruleCode" runat="server" /></td></tr>
        <tr><td>规则名称</td><td><dx:ASPxTextBox ID="ruleName" runat="server" /></td></tr>
        <tr><td>提醒公式</td><td><dx:ASPxTextBox ID="ruleFormula" runat="server" Width="300px" /></td></tr>
        <tr><td>备注</td><td><dx:ASPxMemo ID="Note" runat="server" Width="300px" Rows="3" /></td></tr>
    </table>
    <input type="button" value="保存" onclick="cb1.PerformCallback('0')" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { saved(e.result); }" />
    </dx:ASPxCallback>
    </form>
</body>
</html>
