<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.reserHouse.contractHouse" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>合同跟踪</title>
<script type="text/javascript">
function q(n) { var m = new RegExp('[?&]' + n + '=([^&]*)').exec(location.search); return m ? decodeURIComponent(m[1]) : ''; }
function show(r) { document.getElementById("msg").innerHTML = r; }
function done(r) { show(r == 't' ? '保存成功' : (r == 'f' ? '保存失败' : r)); }
</script>
</head>
<body>
<form id="form1" runat="server">
<dx:ASPxCallback ID="ASPxCallback2" runat="server" ClientInstanceName="ASPxCallback2" OnCallback="ASPxCallback2_Callback"><ClientSideEvents CallbackComplete="function(s,e){done(e.result);}" /></dx:ASPxCallback>
应收款项
<dx:ASPxGridView ID="gridData1" runat="server" ClientInstanceName="gridData1" AutoGenerateColumns="False">
<Columns>
<dx:GridViewDataTextColumn FieldName="itemNo" Caption="款项编号" VisibleIndex="0" />
<dx:GridViewDataTextColumn FieldName="itemsName" Caption="款项名称" VisibleIndex="1" />
<dx:GridViewDataTextColumn FieldName="shouldMoney" Caption="应收金额" VisibleIndex="2" />
<dx:GridViewDataTextColumn FieldName="shouldDate" Caption="应收日期" VisibleIndex="3" />
</Columns>
</dx:ASPxGridView>
已收款项
<dx:ASPxGridView ID="gridData2" runat="server" ClientInstanceName="gridData2" AutoGenerateColumns="False">
<Columns>
<dx:GridViewDataTextColumn FieldName="itemsName" Caption="款项名称" VisibleIndex="0" />
<dx:GridViewDataTextColumn FieldName="acceptMoney" Caption="实收金额" VisibleIndex="1" />
<dx:GridViewDataTextColumn FieldName="acceptDate" Caption="收款日期" VisibleIndex="2" />
<dx:GridViewDataTextColumn FieldName="acceptPerson" Caption="收款人" VisibleIndex="3" />
<dx:GridViewDataTextColumn FieldName="oweNote" Caption="欠款说明" VisibleIndex="4" />
</Columns>
</dx:ASPxGridView>
<table>
<tr><td>业务编号</td><td><dx:ASPxTextBox ID="businessNo" runat="server" ClientInstanceName="businessNo" /></td></tr>
<tr><td>房号</td><td><dx:ASPxTextBox ID="houseNo" runat="server" ClientInstanceName="houseNo" /></td></tr>
<tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseName" runat="server" ClientInstanceName="houseName" /></td></tr>
<tr><td>合同号</td><td><dx:ASPxTextBox ID="contractNo" runat="server" ClientInstanceName="contractNo" /></td></tr>
<tr><td>签约日期</td><td><dx:ASPxTextBox ID="signingDate" runat="server" ClientInstanceName="signingDate" /></td></tr>
<tr><td>交房日期</td><td><dx:ASPxTextBox ID="giveDate" runat="server" ClientInstanceName="giveDate" /></td></tr>
<tr><td>销售面积</td><td><dx:ASPxTextBox ID="saleArea" runat="server" ClientInstanceName="saleArea" /></td></tr>
<tr><td>单价</td><td><dx:ASPxTextBox ID="salePrice" runat="server" ClientInstanceName="salePrice" /></td></tr>
<tr><td>总价</td><td><dx:ASPxTextBox ID="saleTotal" runat="server" ClientInstanceName="saleTotal" /></td></tr>
<tr><td>客户</td><td><dx:ASPxTextBox ID="customerName" runat="server" ClientInstanceName="customerName" /></td></tr>
<tr><td>证件号</td><td><dx:ASPxTextBox ID="cardID" runat="server" ClientInstanceName="cardID" /></td></tr>
<tr><td>手机</td><td><dx:ASPxTextBox ID="mobileTel" runat="server" ClientInstanceName="mobileTel" /></td></tr>
<tr><td>电话</td><td><dx:ASPxTextBox ID="workTel" runat="server" ClientInstanceName="workTel" /></td></tr>
<tr><td>通讯地址</td><td><dx:ASPxTextBox ID="newsAddress" runat="server" ClientInstanceName="newsAddress" /></td></tr>
<tr><td>VIP卡号</td><td><dx:ASPxTextBox ID="VIPCardNo" runat="server" ClientInstanceName="VIPCardNo" /></td></tr>
<tr><td>抵用券</td><td><dx:ASPxTextBox ID="moneyRoll" runat="server" ClientInstanceName="moneyRoll" /></td></tr>
<tr><td>付款方式</td><td><dx:ASPxTextBox ID="payMode1" runat="server" ClientInstanceName="payMode1" /></td></tr>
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
<tr><td>预订原因</td><td><dx:ASPxTextBox ID="orderReason" runat="server" ClientInstanceName="orderReason" /></td></tr>
<tr><td>备注</td><td><dx:ASPxTextBox ID="Note" runat="server" ClientInstanceName="Note" /></td></tr>
<tr><td>订金</td><td><dx:ASPxTextBox ID="depositMoney" runat="server" ClientInstanceName="depositMoney" /></td></tr>
<tr><td>首付</td><td><dx:ASPxTextBox ID="oneMoney" runat="server" ClientInstanceName="oneMoney" /></td></tr>
<tr><td>二期</td><td><dx:ASPxTextBox ID="twoMoney" runat="server" ClientInstanceName="twoMoney" /></td></tr>
<tr><td>三期</td><td><dx:ASPxTextBox ID="threeMoney" runat="server" ClientInstanceName="threeMoney" /></td></tr>
<tr><td>公积金贷款</td><td><dx:ASPxTextBox ID="publicMoney" runat="server" ClientInstanceName="publicMoney" /></td></tr>
<tr><td>商业贷款</td><td><dx:ASPxTextBox ID="loansMoney" runat="server" ClientInstanceName="loansMoney" /></td></tr>
<tr><td>已发提成</td><td><dx:ASPxCheckBox ID="PushMoneyFlag" runat="server" ClientInstanceName="PushMoneyFlag" Text="已发提成" /></td></tr>
<tr><td>资料齐全</td><td><dx:ASPxCheckBox ID="infoFlag" runat="server" ClientInstanceName="infoFlag" Text="资料齐全" /></td></tr>
<tr><td>缺少资料</td><td><dx:ASPxDropDownEdit ID="infoLack" runat="server" ClientInstanceName="infoLack" /></td></tr>
<tr><td>放贷</td><td><dx:ASPxCheckBox ID="lendingFlag" runat="server" ClientInstanceName="lendingFlag" Text="放贷完毕" /></td></tr>
<tr><td>合同状态</td><td><dx:ASPxComboBox ID="contractState" runat="server" ClientInstanceName="contractState" ValueType="System.String" ValueField="code" TextField="codename" /></td></tr>
<tr><td>执行情况</td><td><dx:ASPxTextBox ID="executeNote" runat="server" ClientInstanceName="executeNote" /></td></tr>
<tr><td>置业顾问</td><td><dx:ASPxTextBox ID="salePerson" runat="server" ClientInstanceName="salePerson" /></td></tr>
<tr><td>欠款</td><td><dx:ASPxTextBox ID="TOOWEMoney" runat="server" ClientInstanceName="TOOWEMoney" /></td></tr>
</table>
<input type="button" value="保存" onclick="ASPxCallback2.PerformCallback('0')" /> <a href="javascript:history.back()">返回</a>
<span id="msg"></span>
</form>
</body>
</html>
