<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseBuild.houseCreateGuideRoom" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
<meta charset="utf-8" />
<title>房屋属性</title>
</head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="HiddenField1" runat="server" />
<dx:ASPxHiddenField ID="myASPxHiddenField" runat="server" ClientInstanceName="myASPxHiddenField" />
<dx:ASPxLabel ID="ASPxLabel19" runat="server" Text="房屋属性" Font-Bold="true" />
<table>
<tr><td><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="房屋名称" /></td><td><dx:ASPxTextBox ID="ASPxTB_houseName" runat="server" ClientInstanceName="ASPxTB_houseName" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="房间号" /></td><td><dx:ASPxTextBox ID="ASPxTB_roomCode" runat="server" ClientInstanceName="ASPxTB_roomCode" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="层数" /></td><td><dx:ASPxTextBox ID="ASPxTB_layerNum" runat="server" ClientInstanceName="ASPxTB_layerNum" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="户型" /></td><td><dx:ASPxComboBox ID="ASPxCB_holdsName" runat="server" ClientInstanceName="ASPxCB_holdsName" ValueType="System.String" ValueField="holdsNo" TextField="holdsName" AutoPostBack="true" OnSelectedIndexChanged="ASPxCB_holdsName_SelectedIndexChanged">
<ClientSideEvents SelectedIndexChanged="function(s,e){myASPxHiddenField.Set('holdsName', s.GetText());}" />
</dx:ASPxComboBox></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="建筑面积" /></td><td><dx:ASPxTextBox ID="ASPxTB_buildArea" runat="server" ClientInstanceName="ASPxTB_buildArea" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel7" runat="server" Text="预测建筑面积" /></td><td><dx:ASPxTextBox ID="ASPxTB_estBuildArea" runat="server" ClientInstanceName="ASPxTB_estBuildArea" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel8" runat="server" Text="预测套内面积" /></td><td><dx:ASPxTextBox ID="ASPxTB_estSetArea" runat="server" ClientInstanceName="ASPxTB_estSetArea" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="预测销售面积" /></td><td><dx:ASPxTextBox ID="ASPxTB_estSaleArea" runat="server" ClientInstanceName="ASPxTB_estSaleArea" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel10" runat="server" Text="销售面积" /></td><td><dx:ASPxTextBox ID="ASPxTB_saleArea" runat="server" ClientInstanceName="ASPxTB_saleArea" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel11" runat="server" Text="套内面积" /></td><td><dx:ASPxTextBox ID="ASPxTB_setArea" runat="server" ClientInstanceName="ASPxTB_setArea" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel12" runat="server" Text="公摊面积" /></td><td><dx:ASPxTextBox ID="ASPxTB_publicArea" runat="server" ClientInstanceName="ASPxTB_publicArea" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel13" runat="server" Text="阳台面积" /></td><td><dx:ASPxTextBox ID="ASPxTB_balconyArea" runat="server" ClientInstanceName="ASPxTB_balconyArea" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel14" runat="server" Text="朝向" /></td><td><dx:ASPxTextBox ID="ASPxTB_toward" runat="server" ClientInstanceName="ASPxTB_toward" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel15" runat="server" Text="层高" /></td><td><dx:ASPxTextBox ID="ASPxTB_layerHight" runat="server" ClientInstanceName="ASPxTB_layerHight" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel17" runat="server" Text="底价" /></td><td><dx:ASPxTextBox ID="ASPxTB_agentPrice" runat="server" ClientInstanceName="ASPxTB_agentPrice" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel18" runat="server" Text="销售单价" /></td><td><dx:ASPxTextBox ID="ASPxTB_salePrice" runat="server" ClientInstanceName="ASPxTB_salePrice" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel16" runat="server" Text="备注" /></td><td><dx:ASPxTextBox ID="ASPxTB_Note" runat="server" ClientInstanceName="ASPxTB_Note" /></td></tr>
</table>
<dx:ASPxButton ID="ASPxBtn_save" runat="server" Text="保存" OnClick="ASPxBtn_save_Click" />
<dx:ASPxButton ID="ASPxBtn_prior" runat="server" Text="上一条" OnClick="ASPxBtn_prior_Click" />
<dx:ASPxButton ID="ASPxBtn_next" runat="server" Text="下一条" OnClick="ASPxBtn_next_Click" />
<dx:ASPxButton ID="ASPxBtn_delete" runat="server" Text="删除" Visible="false" />
<dx:ASPxHyperLink ID="ASPxHyperLink_message" runat="server" />
</form>
</body>
</html>
