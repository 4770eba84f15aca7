<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.reserHouse.apprHouseAdd" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
<meta charset="utf-8" />
<title>认购/销售登记</title>
<script type="text/javascript">
function q(n) { var m = new RegExp('[?&]' + n + '=([^&]*)').exec(location.search); return m ? decodeURIComponent(m[1]) : ''; }
function show(r) { document.getElementById("msg").innerHTML = r; }
function done(r) { show(r == 't' ? '保存成功' : (r == 'f' ? '保存失败' : r)); }
// 选了付款方式时，各期房款随优惠、总价重算（回调A完成后再算合计）
function calc() { if (payMode1.GetValue()) ASPxCallback1.PerformCallback('A:' + payMode1.GetValue()); else ASPxCallback2.PerformCallback('0'); }
function computed(s) {
    var v = s.cp_returnValue;
    switch (s.cp_result) {
        case 'A': payCheap.SetText(v); depositMoney.SetText(s.cp_depositMoney); oneMoney.SetText(s.cp_oneMoney); twoMoney.SetText(s.cp_twoMoney);
            threeMoney.SetText(s.cp_threeMoney); publicMoney.SetText(s.cp_publicMoney); loansMoney.SetText(s.cp_loansMoney); break;
        case 'B': motionCheap.SetText(v); break;
        case 'C': VIPCheap.SetText(v); break;
        case 'D': otherCheap1.SetText(v); break;
        case 'E': otherCheap2.SetText(v); break;
        case 'F': otherCheap3.SetText(v); break;
    }
    if (s.cp_result == 'A') ASPxCallback2.PerformCallback('0'); else calc();
}
function totals(s) { cheapTotal.SetText(s.cp_cheapTotal); returnMoney.SetText(s.cp_returnMoney); totalMoney.SetText(s.cp_totalMoney); }
</script>
</head>
<body>
<form id="form1" runat="server">
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){computed(s);}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback2" runat="server" ClientInstanceName="ASPxCallback2" OnCallback="ASPxCallback2_Callback"><ClientSideEvents CallbackComplete="function(s,e){totals(s);}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback3" runat="server" ClientInstanceName="ASPxCallback3" OnCallback="ASPxCallback3_Callback"><ClientSideEvents CallbackComplete="function(s,e){done(e.result);}" /></dx:ASPxCallback>
<asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="costumerDetail" />
<table>
<tr><td>业务编号</td><td><dx:ASPxTextBox ID="businessNo" runat="server" ClientInstanceName="businessNo" ReadOnly="true" /></td></tr>
<tr><td>合同号</td><td><dx:ASPxTextBox ID="contractNo" runat="server" ClientInstanceName="contractNo" /></td></tr>
<tr><td>认购书号</td><td><dx:ASPxTextBox ID="saleNo" runat="server" ClientInstanceName="saleNo" /></td></tr>
<tr><td>房号</td><td><dx:ASPxTextBox ID="houseNo" runat="server" ClientInstanceName="houseNo" ReadOnly="true" /></td></tr>
<tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseName" runat="server" ClientInstanceName="houseName" ReadOnly="true" /></td></tr>
<tr><td>房间号</td><td><dx:ASPxTextBox ID="roomCode" runat="server" ClientInstanceName="roomCode" ReadOnly="true" /></td></tr>
<tr><td>认购日期</td><td><dx:ASPxDateEdit ID="apprDate" runat="server" ClientInstanceName="apprDate" /></td></tr>
<tr><td>签约日期</td><td><dx:ASPxDateEdit ID="signingDate" runat="server" ClientInstanceName="signingDate" /></td></tr>
<tr><td>交房日期</td><td><dx:ASPxDateEdit ID="giveDate" runat="server" ClientInstanceName="giveDate" /></td></tr>
<tr><td>销售面积</td><td><dx:ASPxTextBox ID="saleArea" runat="server" ClientInstanceName="saleArea" /></td></tr>
<tr><td>单价</td><td><dx:ASPxTextBox ID="salePrice" runat="server" ClientInstanceName="salePrice" /></td></tr>
<tr><td>总价</td><td><dx:ASPxTextBox ID="saleTotal" runat="server" ClientInstanceName="saleTotal"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>客户</td><td><dx:ASPxGridLookup ID="customerName" runat="server" ClientInstanceName="customerName" DataSourceID="LinqDataSource1" KeyFieldName="customerNo" TextFormatString="{0}">
<Columns>
<dx:GridViewDataTextColumn FieldName="customerName" Caption="客户" />
<dx:GridViewDataTextColumn FieldName="customerNo" Caption="客户编号" />
<dx:GridViewDataTextColumn FieldName="cardID" Caption="证件号" />
<dx:GridViewDataTextColumn FieldName="mobileTel" Caption="手机" />
</Columns>
<ClientSideEvents ValueChanged="function(s,e){customerNo.SetText(s.GetValue());}" />
</dx:ASPxGridLookup></td></tr>
<tr><td>证件号</td><td><dx:ASPxTextBox ID="cardID" runat="server" ClientInstanceName="cardID" /></td></tr>
<tr><td>手机</td><td><dx:ASPxTextBox ID="mobileTel" runat="server" ClientInstanceName="mobileTel" /></td></tr>
<tr><td>电话</td><td><dx:ASPxTextBox ID="workTel" runat="server" ClientInstanceName="workTel" /></td></tr>
<tr><td>通讯地址</td><td><dx:ASPxTextBox ID="newsAddress" runat="server" ClientInstanceName="newsAddress" /></td></tr>
<tr><td>VIP卡号</td><td><dx:ASPxTextBox ID="VIPCardNo" runat="server" ClientInstanceName="VIPCardNo" /></td></tr>
<tr><td>抵用券</td><td><dx:ASPxTextBox ID="moneyRoll" runat="server" ClientInstanceName="moneyRoll"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>付款方式</td><td><dx:ASPxComboBox ID="payMode1" runat="server" ClientInstanceName="payMode1" ValueType="System.String" ValueField="modeCode" TextField="modeName">
<ClientSideEvents SelectedIndexChanged="function(s,e){ASPxCallback1.PerformCallback('A:' + s.GetValue());}" /></dx:ASPxComboBox></td></tr>
<tr><td>付款优惠</td><td><dx:ASPxTextBox ID="payCheap" runat="server" ClientInstanceName="payCheap"><ClientSideEvents ValueChanged="function(s,e){ASPxCallback2.PerformCallback('0');}" /></dx:ASPxTextBox></td></tr>
<tr><td>活动优惠方式</td><td><dx:ASPxComboBox ID="motionCheap1" runat="server" ClientInstanceName="motionCheap1" ValueType="System.String" ValueField="cheapCode" TextField="cheapName">
<ClientSideEvents SelectedIndexChanged="function(s,e){ASPxCallback1.PerformCallback('B:' + s.GetValue());}" /></dx:ASPxComboBox></td></tr>
<tr><td>活动</td><td><dx:ASPxTextBox ID="motion" runat="server" ClientInstanceName="motion"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>活动优惠</td><td><dx:ASPxTextBox ID="motionCheap" runat="server" ClientInstanceName="motionCheap"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>VIP优惠方式</td><td><dx:ASPxComboBox ID="VIPCheap1" runat="server" ClientInstanceName="VIPCheap1" ValueType="System.String" ValueField="cheapCode" TextField="cheapName">
<ClientSideEvents SelectedIndexChanged="function(s,e){ASPxCallback1.PerformCallback('C:' + s.GetValue());}" /></dx:ASPxComboBox></td></tr>
<tr><td>VIP优惠</td><td><dx:ASPxTextBox ID="VIPCheap" runat="server" ClientInstanceName="VIPCheap"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>返租</td><td><dx:ASPxTextBox ID="returnRent" runat="server" ClientInstanceName="returnRent"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>其他优惠方式1</td><td><dx:ASPxComboBox ID="otherCheap11" runat="server" ClientInstanceName="otherCheap11" ValueType="System.String" ValueField="cheapCode" TextField="cheapName">
<ClientSideEvents SelectedIndexChanged="function(s,e){ASPxCallback1.PerformCallback('D:' + s.GetValue());}" /></dx:ASPxComboBox></td></tr>
<tr><td>其他优惠1</td><td><dx:ASPxTextBox ID="otherCheap1" runat="server" ClientInstanceName="otherCheap1"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>返租月数</td><td><dx:ASPxTextBox ID="returnMonth" runat="server" ClientInstanceName="returnMonth"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>其他优惠方式2</td><td><dx:ASPxComboBox ID="otherCheap21" runat="server" ClientInstanceName="otherCheap21" ValueType="System.String" ValueField="cheapCode" TextField="cheapName">
<ClientSideEvents SelectedIndexChanged="function(s,e){ASPxCallback1.PerformCallback('E:' + s.GetValue());}" /></dx:ASPxComboBox></td></tr>
<tr><td>其他优惠2</td><td><dx:ASPxTextBox ID="otherCheap2" runat="server" ClientInstanceName="otherCheap2"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>返租金额</td><td><dx:ASPxTextBox ID="returnMoney" runat="server" ClientInstanceName="returnMoney" ReadOnly="true" /></td></tr>
<tr><td>其他优惠方式3</td><td><dx:ASPxComboBox ID="otherCheap31" runat="server" ClientInstanceName="otherCheap31" ValueType="System.String" ValueField="cheapCode" TextField="cheapName">
<ClientSideEvents SelectedIndexChanged="function(s,e){ASPxCallback1.PerformCallback('F:' + s.GetValue());}" /></dx:ASPxComboBox></td></tr>
<tr><td>其他优惠3</td><td><dx:ASPxTextBox ID="otherCheap3" runat="server" ClientInstanceName="otherCheap3"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>优惠合计</td><td><dx:ASPxTextBox ID="cheapTotal" runat="server" ClientInstanceName="cheapTotal" ReadOnly="true" /></td></tr>
<tr><td>其他费用</td><td><dx:ASPxTextBox ID="ohterMoney" runat="server" ClientInstanceName="ohterMoney"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>尾数调整</td><td><dx:ASPxTextBox ID="endAdjust" runat="server" ClientInstanceName="endAdjust"><ClientSideEvents ValueChanged="function(s,e){calc();}" /></dx:ASPxTextBox></td></tr>
<tr><td>成交总价</td><td><dx:ASPxTextBox ID="totalMoney" runat="server" ClientInstanceName="totalMoney" ReadOnly="true" /></td></tr>
<tr><td>订金</td><td><dx:ASPxTextBox ID="depositMoney" runat="server" ClientInstanceName="depositMoney" /></td></tr>
<tr><td>首付</td><td><dx:ASPxTextBox ID="oneMoney" runat="server" ClientInstanceName="oneMoney" /></td></tr>
<tr><td>二期</td><td><dx:ASPxTextBox ID="twoMoney" runat="server" ClientInstanceName="twoMoney" /></td></tr>
<tr><td>三期</td><td><dx:ASPxTextBox ID="threeMoney" runat="server" ClientInstanceName="threeMoney" /></td></tr>
<tr><td>公积金贷款</td><td><dx:ASPxTextBox ID="publicMoney" runat="server" ClientInstanceName="publicMoney" /></td></tr>
<tr><td>商业贷款</td><td><dx:ASPxTextBox ID="loansMoney" runat="server" ClientInstanceName="loansMoney" /></td></tr>
<tr><td>置业顾问</td><td><dx:ASPxComboBox ID="salePerson" runat="server" ClientInstanceName="salePerson" ValueType="System.String" ValueField="empNO" TextField="empName" /></td></tr>
<tr><td>预订原因</td><td><dx:ASPxDropDownEdit ID="orderReason" runat="server" ClientInstanceName="orderReason" /></td></tr>
<tr><td>备注</td><td><dx:ASPxTextBox ID="Note" runat="server" ClientInstanceName="Note" /></td></tr>
<tr><td>客户编号</td><td><dx:ASPxTextBox ID="customerNo" runat="server" ClientInstanceName="customerNo" /></td></tr>
</table>
<input type="button" value="计算" onclick="calc()" /> <input type="button" value="保存" onclick="ASPxCallback3.PerformCallback('0')" /> <a href="javascript:history.back()">返回</a>
<span id="msg"></span>
</form>
</body>
</html>
