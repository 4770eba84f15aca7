<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.otherTaxDetailAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>其他税费维护</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        var asked, keepMode;
        function loadModes() { asked = "1"; keepMode = modeName1.GetValue(); cb3.PerformCallback("1"); }
        function save() { asked = "0"; cb3.PerformCallback("0"); }
        function answered(result) {
            if (asked == "0") { saved(result); return; }
            // "name[|]code{|}name[|]code..." : the payment modes of the chosen project
            modeName1.ClearItems();
            var modes = result == "" ? [] : result.split("{|}");
            for (var i = 0; i < modes.length; i++) { var m = modes[i].split("[|]"); modeName1.AddItem(m[0], m[1]); }
            if (keepMode != null) modeName1.SetValue(keepMode);
        }
        window.onload = function () { if (projectNoComo.GetValue() != null) loadModes(); };
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>项目</td><td><dx:ASPxComboBox ID="projectNoComo" ClientInstanceName="projectNoComo" runat="server" DataSourceID="linqDataProjectNo" TextField="projectName" ValueField="projectNo">
            <ClientSideEvents SelectedIndexChanged="function(s, e) { loadModes(); }" /></dx:ASPxComboBox></td></tr>
        <tr><td>付款方式</td><td><dx:ASPxComboBox ID="modeName1" ClientInstanceName="modeName1" runat="server" /></td></tr>
        <tr><td>费用代码</td><td><dx:ASPxTextBox ID="feeCode" runat="server" /></td></tr>
        <tr><td>费用名称</td><td><dx:ASPxTextBox ID="feeName" runat="server" /></td></tr>
        <tr><td>计算公式</td><td><dx:ASPxTextBox ID="feeFormula" runat="server" Width="300px" /></td></tr>
        <tr><td>单位</td><td><dx:ASPxTextBox ID="feeUnit" runat="server" /></td></tr>
        <tr><td>备注</td><td><dx:ASPxTextBox ID="feeNote" runat="server" Width="300px" /></td></tr>
    </table>
    <dx:ASPxListBox ID="ASPxListBox1" runat="server" Visible="False" />
    <input type="button" value="保存" onclick="save()" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxCallback ID="ASPxCallback3" ClientInstanceName="cb3" runat="server" OnCallback="ASPxCallback3_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { answered(e.result); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="linqDataProjectNo" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectNo, projectName FROM projectDeatil ORDER BY projectNo" />
    </form>
</body>
</html>
