<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseGathering.reserveLoans" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>贷款到账登记</title>
<script type="text/javascript">
function q(n) { var m = new RegExp('[?&]' + n + '=([^&]*)').exec(location.search); return m ? decodeURIComponent(m[1]) : ''; }
function show(r) { document.getElementById("msg").innerHTML = r; }
function done(r) { show(r == 't' ? '保存成功' : (r == 'f' ? '保存失败' : r)); }
</script>
</head>
<body>
<form id="form1" runat="server">
<dx:ASPxCallback ID="ASPxCallback2" runat="server" ClientInstanceName="ASPxCallback2" OnCallback="ASPxCallback2_Callback"><ClientSideEvents CallbackComplete="function(s,e){done(e.result);}" /></dx:ASPxCallback>
<table>
<tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseName" runat="server" ClientInstanceName="houseName" ReadOnly="true" /></td></tr>
<tr><td>应贷金额</td><td><dx:ASPxTextBox ID="totleShouldMoney" runat="server" ClientInstanceName="totleShouldMoney" ReadOnly="true" /></td></tr>
<tr><td>已到账金额</td><td><dx:ASPxTextBox ID="totleAcceptMoney" runat="server" ClientInstanceName="totleAcceptMoney" ReadOnly="true" /></td></tr>
<tr><td>未到账金额</td><td><dx:ASPxTextBox ID="owed" runat="server" ClientInstanceName="owed" ReadOnly="true" /></td></tr>
<tr><td>本次到账金额</td><td><dx:ASPxTextBox ID="acceptMoney" runat="server" ClientInstanceName="acceptMoney" /></td></tr>
<tr><td>到账日期</td><td><dx:ASPxDateEdit ID="acceptMoneyDate" runat="server" ClientInstanceName="acceptMoneyDate" /></td></tr>
<tr><td>凭证号</td><td><dx:ASPxTextBox ID="acceptVouchers" runat="server" ClientInstanceName="acceptVouchers" /></td></tr>
</table>
<input type="button" value="保存" onclick="ASPxCallback2.PerformCallback('0')" /> <a href="javascript:history.back()">返回</a>
<span id="msg"></span>
</form>
</body>
</html>
