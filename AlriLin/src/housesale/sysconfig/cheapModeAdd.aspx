<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.cheapModeAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>优惠方式维护</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>项目</td><td><dx:ASPxComboBox ID="projectNoComo" runat="server" DataSourceID="linqDataProjectNo" TextField="projectName" ValueField="projectNo" /></td></tr>
        <tr><td>优惠代码</td><td><dx:ASPxTextBox ID="cheapCode" runat="server" /></td></tr>
        <tr><td>优惠名称</td><td><dx:ASPxTextBox ID="cheapName" runat="server" /></td></tr>
        <tr><td>优惠类别</td><td><dx:ASPxComboBox ID="cheapType" runat="server" TextField="codename" ValueField="code" /></td></tr>
        <tr><td>优惠公式</td><td><dx:ASPxTextBox ID="cheapFormula" runat="server" Width="300px" /></td></tr>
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
