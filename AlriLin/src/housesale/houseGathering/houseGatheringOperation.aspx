<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseGathering.houseGatheringOperation" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>收款登记</title>
<script type="text/javascript">
function show(r) { document.getElementById("msg").innerHTML = r; }
function itemLoaded(r) {
    if (!r) return;
    var a = r.split(',');
    ASPxTextBox1.SetText(a[0]); itemsName.SetText(a[1]);
    document.getElementById('itemNo').value = a[3]; document.getElementById('roomNo').value = a[4];
}
function saved(r) { show(r == 't' ? '保存成功' : '保存失败'); if (r == 't') location.reload(); }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="itemNo" runat="server" />
<asp:HiddenField ID="roomNo" runat="server" />
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){itemLoaded(e.result);}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback3" runat="server" ClientInstanceName="ASPxCallback3" OnCallback="ASPxCallback3_Callback"><ClientSideEvents CallbackComplete="function(s,e){saved(e.result);}" /></dx:ASPxCallback>
<asp:SqlDataSource ID="LinqDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
    SelectCommand="SELECT rowID, itemNo, itemsName, shouldMoney FROM houseGatheringItems WHERE businessNo = @businessNo ORDER BY itemNo">
<SelectParameters><asp:QueryStringParameter Name="businessNo" QueryStringField="businessNo" Type="String" /></SelectParameters></asp:SqlDataSource>
<asp:SqlDataSource ID="LinqDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
    SelectCommand="SELECT itemsName, acceptMoney, acceptDate FROM houseGatheringDetail WHERE businessNo = @businessNo AND acceptMoney IS NOT NULL">
<SelectParameters><asp:QueryStringParameter Name="businessNo" QueryStringField="businessNo" Type="String" /></SelectParameters></asp:SqlDataSource>
<asp:SqlDataSource ID="list1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
    SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="收款类型" /></SelectParameters></asp:SqlDataSource>
<asp:SqlDataSource ID="list2" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
    SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="支付方式" /></SelectParameters></asp:SqlDataSource>
<asp:SqlDataSource ID="list3" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
    SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="款项名称" /></SelectParameters></asp:SqlDataSource>
<dx:ASPxLabel ID="ASPxLabel1" runat="server" ClientInstanceName="ASPxLabel1" />
<table>
<tr><td>业务编号</td><td><dx:ASPxTextBox ID="businessNo" runat="server" ClientInstanceName="businessNo" ReadOnly="true" /></td>
    <td rowspan="6" valign="top"><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="应收款项" /><br />
<dx:ASPxListBox ID="ASPxListBox4" runat="server" ClientInstanceName="ASPxListBox4" DataSourceID="LinqDataSource1" ValueField="rowID" TextField="itemsName" ValueType="System.String" Rows="6">
<ClientSideEvents SelectedIndexChanged="function(s,e){ASPxCallback1.PerformCallback(s.GetValue());}" /></dx:ASPxListBox>
已收款项<br /><dx:ASPxListBox ID="ASPxListBox5" runat="server" ClientInstanceName="ASPxListBox5" DataSourceID="LinqDataSource2" ValueField="acceptMoney" TextField="acceptMoney" ValueType="System.String" Rows="4" />
款项名称<br /><dx:ASPxListBox ID="ASPxListBox6" runat="server" ClientInstanceName="ASPxListBox6" DataSourceID="list3" ValueField="codename" TextField="codename" ValueType="System.String" Rows="4">
<ClientSideEvents SelectedIndexChanged="function(s,e){itemsName.SetText(s.GetValue());}" /></dx:ASPxListBox></td></tr>
<tr><td>房号</td><td><dx:ASPxTextBox ID="houseNo" runat="server" ClientInstanceName="houseNo" ReadOnly="true" /></td></tr>
<tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseName" runat="server" ClientInstanceName="houseName" ReadOnly="true" /></td></tr>
<tr><td>款项名称</td><td><dx:ASPxTextBox ID="itemsName" runat="server" ClientInstanceName="itemsName" /></td></tr>
<tr><td>应收金额</td><td><dx:ASPxTextBox ID="ASPxTextBox1" runat="server" ClientInstanceName="ASPxTextBox1" ReadOnly="true" /></td></tr>
<tr><td>收款金额</td><td><dx:ASPxTextBox ID="acceptMoney" runat="server" ClientInstanceName="acceptMoney" /></td></tr>
<tr><td>收款日期</td><td><dx:ASPxTextBox ID="acceptDate" runat="server" ClientInstanceName="acceptDate" /></td></tr>
<tr><td>收款类型</td><td><dx:ASPxRadioButtonList ID="acceptType" runat="server" ClientInstanceName="acceptType" DataSourceID="list1" ValueField="code" TextField="codename" ValueType="System.String" RepeatDirection="Horizontal" /></td></tr>
<tr><td>支付方式</td><td><dx:ASPxRadioButtonList ID="payType" runat="server" ClientInstanceName="payType" DataSourceID="list2" ValueField="code" TextField="codename" ValueType="System.String" RepeatDirection="Horizontal" /></td></tr>
<tr><td>收款人</td><td><dx:ASPxTextBox ID="acceptPerson" runat="server" ClientInstanceName="acceptPerson" /></td></tr>
<tr><td>欠款</td><td><dx:ASPxCheckBox ID="oweFlag" runat="server" ClientInstanceName="oweFlag" Text="登记欠款（收款金额为欠款金额）" /></td></tr>
<tr><td>计划付款日期</td><td><dx:ASPxDateEdit ID="refundDate" runat="server" ClientInstanceName="refundDate" /></td></tr>
<tr><td>欠款说明</td><td><dx:ASPxTextBox ID="oweNote" runat="server" ClientInstanceName="oweNote" /></td></tr>
<tr><td>备注</td><td><dx:ASPxTextBox ID="Note" runat="server" ClientInstanceName="Note" /></td></tr>
</table>
<input type="button" value="保存" onclick="ASPxCallback3.PerformCallback('0')" /> <a href="houseGatheringList.aspx">返回列表</a>
<span id="msg"></span>
</form>
</body>
</html>
