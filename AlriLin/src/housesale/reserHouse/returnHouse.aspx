<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.reserHouse.returnHouse" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>退房登记</title>
<script type="text/javascript">
function q(n) { var m = new RegExp('[?&]' + n + '=([^&]*)').exec(location.search); return m ? decodeURIComponent(m[1]) : ''; }
function show(r) { document.getElementById("msg").innerHTML = r; }
function done(r) { show(r == 't' ? '保存成功' : (r == 'f' ? '保存失败' : r)); }
</script>
</head>
<body>
<form id="form1" runat="server">
<dx:ASPxCallback ID="ASPxCallback2" runat="server" ClientInstanceName="ASPxCallback2" OnCallback="ASPxCallback2_Callback"><ClientSideEvents CallbackComplete="function(s,e){if (e.parameter == '0') done(e.result); else show('应退金额：' + s.cp_returnMoney);}" /></dx:ASPxCallback>
<table>
<tr><td>业务编号</td><td><dx:ASPxTextBox ID="businessNo" runat="server" ClientInstanceName="businessNo" /></td></tr>
<tr><td>合同号</td><td><dx:ASPxTextBox ID="contractNo" runat="server" ClientInstanceName="contractNo" /></td></tr>
<tr><td>房号</td><td><dx:ASPxTextBox ID="houseNo" runat="server" ClientInstanceName="houseNo" /></td></tr>
<tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseName" runat="server" ClientInstanceName="houseName" /></td></tr>
<tr><td>签约日期</td><td><dx:ASPxTextBox ID="signingDate" runat="server" ClientInstanceName="signingDate" /></td></tr>
<tr><td>置业顾问</td><td><dx:ASPxTextBox ID="salePerson" runat="server" ClientInstanceName="salePerson" /></td></tr>
<tr><td>销售面积</td><td><dx:ASPxTextBox ID="saleArea" runat="server" ClientInstanceName="saleArea" /></td></tr>
<tr><td>单价</td><td><dx:ASPxTextBox ID="salePrice" runat="server" ClientInstanceName="salePrice" /></td></tr>
<tr><td>总价</td><td><dx:ASPxTextBox ID="saleTotal" runat="server" ClientInstanceName="saleTotal" /></td></tr>
<tr><td>优惠合计</td><td><dx:ASPxTextBox ID="cheapTotal" runat="server" ClientInstanceName="cheapTotal" /></td></tr>
<tr><td>其他费用</td><td><dx:ASPxTextBox ID="ohterMoney" runat="server" ClientInstanceName="ohterMoney" /></td></tr>
<tr><td>成交总价</td><td><dx:ASPxTextBox ID="totalMoney" runat="server" ClientInstanceName="totalMoney" /></td></tr>
<tr><td>客户</td><td><dx:ASPxTextBox ID="customerName" runat="server" ClientInstanceName="customerName" /></td></tr>
<tr><td>证件号</td><td><dx:ASPxTextBox ID="cardID" runat="server" ClientInstanceName="cardID" /></td></tr>
<tr><td>退订原因</td><td><dx:ASPxDropDownEdit ID="backReason" runat="server" ClientInstanceName="backReason" /></td></tr>
<tr><td>付款方式</td><td><dx:ASPxTextBox ID="payMode1" runat="server" ClientInstanceName="payMode1" /></td></tr>
<tr><td>已收金额</td><td><dx:ASPxTextBox ID="otherDuteMoney" runat="server" ClientInstanceName="otherDuteMoney" /></td></tr>
<tr><td>扣款</td><td><dx:ASPxTextBox ID="deductMoney" runat="server" ClientInstanceName="deductMoney"><ClientSideEvents ValueChanged="function(s,e){ASPxCallback2.PerformCallback('1');}" /></dx:ASPxTextBox></td></tr>
<tr><td>发票号</td><td><dx:ASPxTextBox ID="invoiceNo" runat="server" ClientInstanceName="invoiceNo" /></td></tr>
<tr><td>发票类型</td><td><dx:ASPxTextBox ID="invoiceType" runat="server" ClientInstanceName="invoiceType" /></td></tr>
<tr><td>付款方式</td><td><dx:ASPxComboBox ID="payMode" runat="server" ClientInstanceName="payMode" ValueType="System.String" ValueField="code" TextField="codename" /></td></tr>
<tr><td>应收日期</td><td><dx:ASPxDateEdit ID="shouldDate" runat="server" ClientInstanceName="shouldDate" /></td></tr>
<tr><td>备注</td><td><dx:ASPxTextBox ID="Note" runat="server" ClientInstanceName="Note" /></td></tr>
</table>
<input type="button" value="退房" onclick="ASPxCallback2.PerformCallback('0')" /> <a href="javascript:history.back()">返回</a>
<span id="msg"></span>
</form>
</body>
</html>
