<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.reserHouse.reserHouse" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>预订审核</title>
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
<tr><td>预订单号</td><td><dx:ASPxTextBox ID="orderNo" runat="server" ClientInstanceName="orderNo" /></td></tr>
<tr><td>房号</td><td><dx:ASPxTextBox ID="houseNo" runat="server" ClientInstanceName="houseNo" /></td></tr>
<tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseName" runat="server" ClientInstanceName="houseName" /></td></tr>
<tr><td>单价</td><td><dx:ASPxTextBox ID="salePrice" runat="server" ClientInstanceName="salePrice" /></td></tr>
<tr><td>销售面积</td><td><dx:ASPxTextBox ID="saleArea" runat="server" ClientInstanceName="saleArea" /></td></tr>
<tr><td>总价</td><td><dx:ASPxTextBox ID="saleTotal" runat="server" ClientInstanceName="saleTotal" /></td></tr>
<tr><td>订金</td><td><dx:ASPxTextBox ID="depositMoney" runat="server" ClientInstanceName="depositMoney" /></td></tr>
<tr><td>客户</td><td><dx:ASPxTextBox ID="customerName" runat="server" ClientInstanceName="customerName" /></td></tr>
<tr><td>证件号</td><td><dx:ASPxTextBox ID="cardID" runat="server" ClientInstanceName="cardID" /></td></tr>
<tr><td>手机</td><td><dx:ASPxTextBox ID="mobileTel" runat="server" ClientInstanceName="mobileTel" /></td></tr>
<tr><td>电话</td><td><dx:ASPxTextBox ID="workTel" runat="server" ClientInstanceName="workTel" /></td></tr>
<tr><td>通讯地址</td><td><dx:ASPxTextBox ID="newsAddress" runat="server" ClientInstanceName="newsAddress" /></td></tr>
<tr><td>邮编</td><td><dx:ASPxTextBox ID="zipCode" runat="server" ClientInstanceName="zipCode" /></td></tr>
<tr><td>预订日期</td><td><dx:ASPxTextBox ID="reserDate" runat="server" ClientInstanceName="reserDate" /></td></tr>
<tr><td>到期日期</td><td><dx:ASPxTextBox ID="dueDate" runat="server" ClientInstanceName="dueDate" /></td></tr>
<tr><td>到期转销售</td><td><dx:ASPxCheckBox ID="dueSaleFlag" runat="server" ClientInstanceName="dueSaleFlag" /></td></tr>
<tr><td>预订原因</td><td><dx:ASPxTextBox ID="orderReason" runat="server" ClientInstanceName="orderReason" /></td></tr>
<tr><td>置业顾问</td><td><dx:ASPxTextBox ID="salePerson" runat="server" ClientInstanceName="salePerson" /></td></tr>
<tr><td>退订原因</td><td><dx:ASPxDropDownEdit ID="backReason" runat="server" ClientInstanceName="backReason" /></td></tr>
<tr><td>扣款</td><td><dx:ASPxTextBox ID="deductMoney" runat="server" ClientInstanceName="deductMoney" /></td></tr>
<tr><td>欠款</td><td><dx:ASPxTextBox ID="TOOWEMoney" runat="server" ClientInstanceName="TOOWEMoney" /></td></tr>
</table>
<input type="button" value="取消预订" onclick="ASPxCallback2.PerformCallback('0')" /> <input type="button" value="转认购" onclick="ASPxCallback2.PerformCallback('1')" /> <input type="button" value="转销售" onclick="ASPxCallback2.PerformCallback('2')" /> <a href="javascript:history.back()">返回</a>
<span id="msg"></span>
</form>
</body>
</html>
