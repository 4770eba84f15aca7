<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseBuild.houseCreatGuideroom" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>编辑房屋</title>
<script type="text/javascript">
function show(r) { document.getElementById("msg").innerHTML = r; }
var fill = ['buildArea', 'estBuildArea', 'estSetArea', 'estSaleArea', 'saleArea', 'setArea', 'publicArea', 'balconyArea', 'layerHight'];
function typeLoaded(s) {
    for (var i = 0; i < fill.length; i++) { var v = s['cp_' + fill[i] + 'ASPxTextBox']; if (v != null) window[fill[i] + 'ASPxTextBox'].SetText(v); }
    if (s.cp_towardASPxTextBox != null) toward.SetText(s.cp_towardASPxTextBox);
    if (s.cp_NoteAreaASPxTextBox != null) Note.SetText(s.cp_NoteAreaASPxTextBox);
    if (s.cp_imageTextBox != null) imageTextBox.SetText(s.cp_imageTextBox);
}
</script>
</head>
<body>
<form id="form1" runat="server">
<dx:ASPxHiddenField ID="myASPxHiddenField" runat="server" ClientInstanceName="myASPxHiddenField" />
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){typeLoaded(s);}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback2" runat="server" ClientInstanceName="ASPxCallback2" OnCallback="ASPxCallback2_Callback"><ClientSideEvents CallbackComplete="function(s,e){show('已保存');}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback3" runat="server" ClientInstanceName="ASPxCallback3" OnCallback="ASPxCallback3_Callback"><ClientSideEvents CallbackComplete="function(s,e){show(e.result == 'd' ? '已删除' : '只能删除未售房屋');}" /></dx:ASPxCallback>
<asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
<asp:LinqDataSource ID="LinqDataSource2" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
<asp:LinqDataSource ID="LinqDataSource3" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
<asp:LinqDataSource ID="LinqDataSource4" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="houseType" />
<table>
<tr><td>房号</td><td><dx:ASPxTextBox ID="houseNoASPxTextBox" runat="server" ClientInstanceName="houseNoASPxTextBox" ReadOnly="true" /></td></tr>
<tr><td>房屋名称</td><td><dx:ASPxTextBox ID="houseNameASPxTextBox" runat="server" ClientInstanceName="houseNameASPxTextBox" /></td></tr>
<tr><td>房间号</td><td><dx:ASPxTextBox ID="roomCodeASPxTextBox" runat="server" ClientInstanceName="roomCodeASPxTextBox" ReadOnly="true" /></td></tr>
<tr><td>层数</td><td><dx:ASPxComboBox ID="layerNum" runat="server" ClientInstanceName="layerNum" ValueType="System.String" ValueField="code" TextField="codename" /></td></tr>
<tr><td>室别</td><td><dx:ASPxComboBox ID="holdTyp" runat="server" ClientInstanceName="holdTyp" ValueType="System.String" ValueField="code" TextField="codename" /></td></tr>
<tr><td>户型</td><td><dx:ASPxComboBox ID="holdsName" runat="server" ClientInstanceName="holdsName" ValueType="System.String" ValueField="holdsNo" TextField="holdsName">
<ClientSideEvents SelectedIndexChanged="function(s,e){ASPxCallback1.PerformCallback('0');}" />
</dx:ASPxComboBox></td></tr>
<tr><td>建筑面积</td><td><dx:ASPxTextBox ID="buildAreaASPxTextBox" runat="server" ClientInstanceName="buildAreaASPxTextBox" /></td></tr>
<tr><td>预测建筑面积</td><td><dx:ASPxTextBox ID="estBuildAreaASPxTextBox" runat="server" ClientInstanceName="estBuildAreaASPxTextBox" /></td></tr>
<tr><td>预测套内面积</td><td><dx:ASPxTextBox ID="estSetAreaASPxTextBox" runat="server" ClientInstanceName="estSetAreaASPxTextBox" /></td></tr>
<tr><td>预测销售面积</td><td><dx:ASPxTextBox ID="estSaleAreaASPxTextBox" runat="server" ClientInstanceName="estSaleAreaASPxTextBox" /></td></tr>
<tr><td>销售面积</td><td><dx:ASPxTextBox ID="saleAreaASPxTextBox" runat="server" ClientInstanceName="saleAreaASPxTextBox" /></td></tr>
<tr><td>套内面积</td><td><dx:ASPxTextBox ID="setAreaASPxTextBox" runat="server" ClientInstanceName="setAreaASPxTextBox" /></td></tr>
<tr><td>公摊面积</td><td><dx:ASPxTextBox ID="publicAreaASPxTextBox" runat="server" ClientInstanceName="publicAreaASPxTextBox" /></td></tr>
<tr><td>阳台面积</td><td><dx:ASPxTextBox ID="balconyAreaASPxTextBox" runat="server" ClientInstanceName="balconyAreaASPxTextBox" /></td></tr>
<tr><td>朝向</td><td><dx:ASPxComboBox ID="toward" runat="server" ClientInstanceName="toward" ValueType="System.String" ValueField="code" TextField="codename" /></td></tr>
<tr><td>层高</td><td><dx:ASPxTextBox ID="layerHightASPxTextBox" runat="server" ClientInstanceName="layerHightASPxTextBox" /></td></tr>
<tr><td>底价</td><td><dx:ASPxTextBox ID="agentPriceASPxTextBox" runat="server" ClientInstanceName="agentPriceASPxTextBox" /></td></tr>
<tr><td>销售单价</td><td><dx:ASPxTextBox ID="salePriceASPxTextBox" runat="server" ClientInstanceName="salePriceASPxTextBox" /></td></tr>
<tr><td>户型图</td><td><dx:ASPxTextBox ID="imageTextBox" runat="server" ClientInstanceName="imageTextBox" ReadOnly="true" /></td></tr>
<tr><td>备注</td><td><dx:ASPxTextBox ID="Note" runat="server" ClientInstanceName="Note" /></td></tr>
</table>
<input type="button" value="保存" onclick="ASPxCallback2.PerformCallback('0')" />
<input type="button" value="删除房屋" onclick="if (confirm('删除该房屋？')) ASPxCallback3.PerformCallback('0')" />
<asp:LinkButton ID="LinkButton1" runat="server" OnClientClick="location.href='houseBuildList1.aspx'; return false;">返回房态</asp:LinkButton>
<dx:ASPxHyperLink ID="ASPxHyperLink_message" runat="server" />
<span id="msg"></span>
</form>
</body>
</html>
