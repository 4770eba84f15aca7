<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.reserHouse.reserHouseAdd" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
<meta charset="utf-8" />
<title>预订登记</title>
<script type="text/javascript">
function q(n) { var m = new RegExp('[?&]' + n + '=([^&]*)').exec(location.search); return m ? decodeURIComponent(m[1]) : ''; }
function show(r) { document.getElementById("msg").innerHTML = r; }
function done(r) { show(r == 't' ? '保存成功' : (r == 'f' ? '保存失败' : r)); }
</script>
</head>
<body>
<form id="form1" runat="server">
<dx:ASPxCallback ID="ASPxCallback2" runat="server" ClientInstanceName="ASPxCallback2" OnCallback="ASPxCallback2_Callback"><ClientSideEvents CallbackComplete="function(s,e){done(e.result);}" /></dx:ASPxCallback>
<asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="costumerDetail" />
<table>
<tr><td>业务编号</td><td><dx:ASPxTextBox ID="businessNo" runat="server" ClientInstanceName="businessNo" ReadOnly="true" /></td></tr>
<tr><td>预订单号</td><td><dx:ASPxTextBox ID="orderNo" runat="server" ClientInstanceName="orderNo" /></td></tr>
<tr><td>房号</td><td><dx:ASPxTextBox ID="houseNo" runat="server" ClientInstanceName="houseNo" ReadOnly="true" /></td></tr>
<tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseName" runat="server" ClientInstanceName="houseName" ReadOnly="true" /></td></tr>
<tr><td>单价</td><td><dx:ASPxTextBox ID="salePrice" runat="server" ClientInstanceName="salePrice" /></td></tr>
<tr><td>销售面积</td><td><dx:ASPxTextBox ID="saleArea" runat="server" ClientInstanceName="saleArea" /></td></tr>
<tr><td>总价</td><td><dx:ASPxTextBox ID="saleTotal" runat="server" ClientInstanceName="saleTotal" /></td></tr>
<tr><td>订金</td><td><dx:ASPxTextBox ID="depositMoney" runat="server" ClientInstanceName="depositMoney" /></td></tr>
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
<tr><td>邮编</td><td><dx:ASPxTextBox ID="zipCode" runat="server" ClientInstanceName="zipCode" /></td></tr>
<tr><td>预订日期</td><td><dx:ASPxDateEdit ID="reserDate" runat="server" ClientInstanceName="reserDate" /></td></tr>
<tr><td>到期日期</td><td><dx:ASPxDateEdit ID="dueDate" runat="server" ClientInstanceName="dueDate" /></td></tr>
<tr><td>到期转销售</td><td><dx:ASPxCheckBox ID="dueSaleFlag" runat="server" ClientInstanceName="dueSaleFlag" Text="到期转销售" /></td></tr>
<tr><td>预订原因</td><td><dx:ASPxDropDownEdit ID="orderReason" runat="server" ClientInstanceName="orderReason" /></td></tr>
<tr><td>置业顾问</td><td><dx:ASPxComboBox ID="salePerson" runat="server" ClientInstanceName="salePerson" ValueType="System.String" ValueField="empNO" TextField="empName" /></td></tr>
<tr><td>备注</td><td><dx:ASPxTextBox ID="Note" runat="server" ClientInstanceName="Note" /></td></tr>
<tr><td>客户编号</td><td><dx:ASPxTextBox ID="customerNo" runat="server" ClientInstanceName="customerNo" /></td></tr>
</table>
<input type="button" value="保存" onclick="ASPxCallback2.PerformCallback('0')" /> <a href="javascript:history.back()">返回</a>
<span id="msg"></span>
</form>
</body>
</html>
