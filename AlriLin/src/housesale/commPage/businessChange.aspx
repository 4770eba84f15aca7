<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.commPage.businessChange" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>业务移交</title>
<script type="text/javascript">
function show(r) { document.getElementById("msg").innerHTML = r; }
// the form's selects carry the same names as the combo boxes, so the check reads the client objects from here
function handOver() {
    if (window.EmpName1.GetValue() == null || window.EmpName2.GetValue() == null) show('请选择移交人和接收人'); else ASPxCallback1.PerformCallback('0');
}
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:SqlDataSource ID="LinqDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
    SelectCommand="SELECT empNO, empName FROM empManage ORDER BY empNO" />
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){show('移交完成：' + e.result);}" /></dx:ASPxCallback>
<table>
<tr><td>移交人</td><td><dx:ASPxComboBox ID="EmpName1" runat="server" ClientInstanceName="EmpName1" DataSourceID="LinqDataSource1" ValueField="empNO" TextField="empName" ValueType="System.String" /></td></tr>
<tr><td>接收人</td><td><dx:ASPxComboBox ID="EmpName2" runat="server" ClientInstanceName="EmpName2" DataSourceID="LinqDataSource1" ValueField="empNO" TextField="empName" ValueType="System.String" /></td></tr>
</table>
<input type="button" value="移交" onclick="handOver()" />
<span id="msg"></span>
</form>
</body>
</html>
