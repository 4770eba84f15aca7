<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.reserHouse.detailHouse" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>房屋详情</title>
<script type="text/javascript">
function q(n) { var m = new RegExp('[?&]' + n + '=([^&]*)').exec(location.search); return m ? decodeURIComponent(m[1]) : ''; }
function show(r) { document.getElementById("msg").innerHTML = r; }
function done(r) { show(r == 't' ? '保存成功' : (r == 'f' ? '保存失败' : r)); }
</script>
</head>
<body>
<form id="form1" runat="server">

<table>
<tr><td>房号</td><td><dx:ASPxTextBox ID="houseNo" runat="server" ClientInstanceName="houseNo" /></td></tr>
<tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseName" runat="server" ClientInstanceName="houseName" /></td></tr>
<tr><td>房间号</td><td><dx:ASPxTextBox ID="roomCode" runat="server" ClientInstanceName="roomCode" /></td></tr>
<tr><td>层数</td><td><dx:ASPxTextBox ID="layerNum" runat="server" ClientInstanceName="layerNum" /></td></tr>
<tr><td>建筑面积</td><td><dx:ASPxTextBox ID="buildArea" runat="server" ClientInstanceName="buildArea" /></td></tr>
<tr><td>预测建筑面积</td><td><dx:ASPxTextBox ID="estBuildArea" runat="server" ClientInstanceName="estBuildArea" /></td></tr>
<tr><td>预测套内面积</td><td><dx:ASPxTextBox ID="estSetArea" runat="server" ClientInstanceName="estSetArea" /></td></tr>
<tr><td>预测销售面积</td><td><dx:ASPxTextBox ID="estSaleArea" runat="server" ClientInstanceName="estSaleArea" /></td></tr>
<tr><td>销售面积</td><td><dx:ASPxTextBox ID="saleArea" runat="server" ClientInstanceName="saleArea" /></td></tr>
<tr><td>套内面积</td><td><dx:ASPxTextBox ID="setArea" runat="server" ClientInstanceName="setArea" /></td></tr>
<tr><td>公摊面积</td><td><dx:ASPxTextBox ID="publicArea" runat="server" ClientInstanceName="publicArea" /></td></tr>
<tr><td>阳台面积</td><td><dx:ASPxTextBox ID="balconyArea" runat="server" ClientInstanceName="balconyArea" /></td></tr>
<tr><td>朝向</td><td><dx:ASPxTextBox ID="toward" runat="server" ClientInstanceName="toward" /></td></tr>
<tr><td>层高</td><td><dx:ASPxTextBox ID="layerHight" runat="server" ClientInstanceName="layerHight" /></td></tr>
<tr><td>备注</td><td><dx:ASPxTextBox ID="Note" runat="server" ClientInstanceName="Note" /></td></tr>
<tr><td>登记人</td><td><dx:ASPxTextBox ID="regPerson" runat="server" ClientInstanceName="regPerson" /></td></tr>
<tr><td>登记日期</td><td><dx:ASPxTextBox ID="regDate" runat="server" ClientInstanceName="regDate" /></td></tr>
<tr><td>业务编号</td><td><dx:ASPxTextBox ID="businessNo" runat="server" ClientInstanceName="businessNo" /></td></tr>
<tr><td>预订单号</td><td><dx:ASPxTextBox ID="orderNo" runat="server" ClientInstanceName="orderNo" /></td></tr>
<tr><td>认购书号</td><td><dx:ASPxTextBox ID="saleNo" runat="server" ClientInstanceName="saleNo" /></td></tr>
<tr><td>合同号</td><td><dx:ASPxTextBox ID="contractNo" runat="server" ClientInstanceName="contractNo" /></td></tr>
<tr><td>预订日期</td><td><dx:ASPxTextBox ID="reserDate" runat="server" ClientInstanceName="reserDate" /></td></tr>
<tr><td>到期日期</td><td><dx:ASPxTextBox ID="dueDate" runat="server" ClientInstanceName="dueDate" /></td></tr>
<tr><td>到期转销售</td><td><dx:ASPxTextBox ID="dueSaleFlag" runat="server" ClientInstanceName="dueSaleFlag" /></td></tr>
<tr><td>签约日期</td><td><dx:ASPxTextBox ID="signingDate" runat="server" ClientInstanceName="signingDate" /></td></tr>
<tr><td>交房日期</td><td><dx:ASPxTextBox ID="giveDate" runat="server" ClientInstanceName="giveDate" /></td></tr>
<tr><td>成交面积</td><td><dx:ASPxTextBox ID="saleArea1" runat="server" ClientInstanceName="saleArea1" /></td></tr>
<tr><td>单价</td><td><dx:ASPxTextBox ID="salePrice" runat="server" ClientInstanceName="salePrice" /></td></tr>
<tr><td>总价</td><td><dx:ASPxTextBox ID="saleTotal" runat="server" ClientInstanceName="saleTotal" /></td></tr>
<tr><td>实测面积</td><td><dx:ASPxTextBox ID="realArea" runat="server" ClientInstanceName="realArea" /></td></tr>
<tr><td>实测金额</td><td><dx:ASPxTextBox ID="realMoney" runat="server" ClientInstanceName="realMoney" /></td></tr>
<tr><td>补差金额</td><td><dx:ASPxTextBox ID="adjustMoney" runat="server" ClientInstanceName="adjustMoney" /></td></tr>
<tr><td>预订原因</td><td><dx:ASPxTextBox ID="orderReason" runat="server" ClientInstanceName="orderReason" /></td></tr>
<tr><td>退订原因</td><td><dx:ASPxTextBox ID="backReason" runat="server" ClientInstanceName="backReason" /></td></tr>
<tr><td>扣款</td><td><dx:ASPxTextBox ID="deductMoney" runat="server" ClientInstanceName="deductMoney" /></td></tr>
<tr><td>客户</td><td><dx:ASPxTextBox ID="customerName" runat="server" ClientInstanceName="customerName" /></td></tr>
<tr><td>证件号</td><td><dx:ASPxTextBox ID="cardID" runat="server" ClientInstanceName="cardID" /></td></tr>
<tr><td>手机</td><td><dx:ASPxTextBox ID="mobileTel" runat="server" ClientInstanceName="mobileTel" /></td></tr>
<tr><td>电话</td><td><dx:ASPxTextBox ID="workTel" runat="server" ClientInstanceName="workTel" /></td></tr>
<tr><td>通讯地址</td><td><dx:ASPxTextBox ID="newsAddress" runat="server" ClientInstanceName="newsAddress" /></td></tr>
<tr><td>VIP卡号</td><td><dx:ASPxTextBox ID="VIPCardNo" runat="server" ClientInstanceName="VIPCardNo" /></td></tr>
<tr><td>抵用券</td><td><dx:ASPxTextBox ID="moneyRoll" runat="server" ClientInstanceName="moneyRoll" /></td></tr>
<tr><td>付款方式</td><td><dx:ASPxTextBox ID="payMode" runat="server" ClientInstanceName="payMode" /></td></tr>
<tr><td>付款优惠</td><td><dx:ASPxTextBox ID="payCheap" runat="server" ClientInstanceName="payCheap" /></td></tr>
<tr><td>活动</td><td><dx:ASPxTextBox ID="motion" runat="server" ClientInstanceName="motion" /></td></tr>
<tr><td>活动优惠</td><td><dx:ASPxTextBox ID="motionCheap" runat="server" ClientInstanceName="motionCheap" /></td></tr>
<tr><td>VIP优惠</td><td><dx:ASPxTextBox ID="VIPCheap" runat="server" ClientInstanceName="VIPCheap" /></td></tr>
<tr><td>其他优惠1</td><td><dx:ASPxTextBox ID="otherCheap1" runat="server" ClientInstanceName="otherCheap1" /></td></tr>
<tr><td>其他优惠2</td><td><dx:ASPxTextBox ID="otherCheap2" runat="server" ClientInstanceName="otherCheap2" /></td></tr>
<tr><td>其他优惠3</td><td><dx:ASPxTextBox ID="otherCheap3" runat="server" ClientInstanceName="otherCheap3" /></td></tr>
<tr><td>返租</td><td><dx:ASPxTextBox ID="returnRent" runat="server" ClientInstanceName="returnRent" /></td></tr>
<tr><td>返租月数</td><td><dx:ASPxTextBox ID="returnMonth" runat="server" ClientInstanceName="returnMonth" /></td></tr>
<tr><td>返租金额</td><td><dx:ASPxTextBox ID="returnMoney" runat="server" ClientInstanceName="returnMoney" /></td></tr>
<tr><td>优惠合计</td><td><dx:ASPxTextBox ID="cheapTotal" runat="server" ClientInstanceName="cheapTotal" /></td></tr>
<tr><td>其他费用</td><td><dx:ASPxTextBox ID="ohterMoney" runat="server" ClientInstanceName="ohterMoney" /></td></tr>
<tr><td>尾数调整</td><td><dx:ASPxTextBox ID="endAdjust" runat="server" ClientInstanceName="endAdjust" /></td></tr>
<tr><td>成交总价</td><td><dx:ASPxTextBox ID="totalMoney" runat="server" ClientInstanceName="totalMoney" /></td></tr>
<tr><td>置业顾问</td><td><dx:ASPxTextBox ID="salePerson" runat="server" ClientInstanceName="salePerson" /></td></tr>
<tr><td>销售备注</td><td><dx:ASPxTextBox ID="Note1" runat="server" ClientInstanceName="Note1" /></td></tr>
<tr><td>订金</td><td><dx:ASPxTextBox ID="depositMoney" runat="server" ClientInstanceName="depositMoney" /></td></tr>
<tr><td>首付</td><td><dx:ASPxTextBox ID="oneMoney" runat="server" ClientInstanceName="oneMoney" /></td></tr>
<tr><td>二期</td><td><dx:ASPxTextBox ID="twoMoney" runat="server" ClientInstanceName="twoMoney" /></td></tr>
<tr><td>三期</td><td><dx:ASPxTextBox ID="threeMoney" runat="server" ClientInstanceName="threeMoney" /></td></tr>
<tr><td>公积金贷款</td><td><dx:ASPxTextBox ID="publicMoney" runat="server" ClientInstanceName="publicMoney" /></td></tr>
<tr><td>商业贷款</td><td><dx:ASPxTextBox ID="loansMoney" runat="server" ClientInstanceName="loansMoney" /></td></tr>
<tr><td>合同状态</td><td><dx:ASPxTextBox ID="contractState" runat="server" ClientInstanceName="contractState" /></td></tr>
<tr><td>资料齐全</td><td><dx:ASPxTextBox ID="infoFlag" runat="server" ClientInstanceName="infoFlag" /></td></tr>
<tr><td>缺少资料</td><td><dx:ASPxTextBox ID="infoLack" runat="server" ClientInstanceName="infoLack" /></td></tr>
<tr><td>已发提成</td><td><dx:ASPxTextBox ID="PushMoneyFlag" runat="server" ClientInstanceName="PushMoneyFlag" /></td></tr>
<tr><td>放贷</td><td><dx:ASPxTextBox ID="lendingFlag" runat="server" ClientInstanceName="lendingFlag" /></td></tr>
<tr><td>执行情况</td><td><dx:ASPxTextBox ID="executeNote" runat="server" ClientInstanceName="executeNote" /></td></tr>
</table>
 <a href="javascript:history.back()">返回</a>
<span id="msg"></span>
</form>
</body>
</html>
