<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.payModeAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>付款方式维护</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>项目</td><td><dx:ASPxComboBox ID="projectNoComo" runat="server" DataSourceID="linqDataProjectNo" TextField="projectName" ValueField="projectNo" /></td>
            <td>代码</td><td><dx:ASPxTextBox ID="modeCode" runat="server" /></td></tr>
        <tr><td>付款方式</td><td><dx:ASPxTextBox ID="modeName" runat="server" /></td>
            <td>优惠</td><td><dx:ASPxTextBox ID="modeCheap" runat="server" /></td></tr>
        <tr><td>定金</td><td><dx:ASPxTextBox ID="depositMoney" runat="server" /></td>
            <td>定金日期</td><td><dx:ASPxTextBox ID="depostDate" runat="server" /></td></tr>
        <tr><td>首付</td><td><dx:ASPxTextBox ID="onePayMoney" runat="server" /></td>
            <td>首付日期</td><td><dx:ASPxTextBox ID="onePayDate" runat="server" /></td></tr>
        <tr><td>二期</td><td><dx:ASPxTextBox ID="twoPayMoney" runat="server" /></td>
            <td>二期日期</td><td><dx:ASPxTextBox ID="twoPayDate" runat="server" /></td></tr>
        <tr><td>三期</td><td><dx:ASPxTextBox ID="threePayMoney" runat="server" /></td>
            <td>三期日期</td><td><dx:ASPxTextBox ID="threePayDate" runat="server" /></td></tr>
        <tr><td>公积金贷款</td><td><dx:ASPxTextBox ID="publicMoney" runat="server" /></td>
            <td>商业贷款</td><td><dx:ASPxTextBox ID="loansMoney" runat="server" /></td></tr>
        <tr><td>备注</td><td colspan="3"><dx:ASPxTextBox ID="Note" runat="server" Width="100%" /></td></tr>
    </table>
    <dx:ASPxListBox ID="ASPxListBox1" runat="server" Visible="False" />
    <input type="button" value="保存" onclick="cb3.PerformCallback('0')" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxCallback ID="ASPxCallback3" ClientInstanceName="cb3" runat="server" OnCallback="ASPxCallback3_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { saved(e.result); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="linqDataProjectNo" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectNo, projectName FROM projectDeatil ORDER BY projectNo" />
    </form>
</body>
</html>
