<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseBuild.houseCreateGuideBuilding" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
<meta charset="utf-8" />
<title>楼栋列表</title>
</head>
<body>
<form id="form1" runat="server">
<asp:SqlDataSource ID="buildingTypeCode" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>" SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="楼栋类别" /></SelectParameters></asp:SqlDataSource>
<asp:SqlDataSource ID="buildinglayerCount" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>" SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="层数" /></SelectParameters></asp:SqlDataSource>
<asp:SqlDataSource ID="buildinghouseType" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>" SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="房屋类别" /></SelectParameters></asp:SqlDataSource>
<asp:SqlDataSource ID="buildingrandMode" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>" SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="排列方式" /></SelectParameters></asp:SqlDataSource>
<dx:ASPxGridView ID="ASPxGV_building" runat="server" ClientInstanceName="ASPxGV_building" KeyFieldName="rowID" AutoGenerateColumns="False" Caption="楼栋列表">
<Columns>
<dx:GridViewDataTextColumn FieldName="buildingsNo" Caption="楼栋编号" VisibleIndex="0" />
<dx:GridViewDataTextColumn FieldName="buildingsName" Caption="楼栋名称" VisibleIndex="1" />
<dx:GridViewDataTextColumn FieldName="buildingType" Caption="楼栋类别" VisibleIndex="2" />
<dx:GridViewDataTextColumn FieldName="layerCount" Caption="层数" VisibleIndex="3" />
<dx:GridViewDataTextColumn FieldName="houseType" Caption="房屋类别" VisibleIndex="4" />
<dx:GridViewDataTextColumn FieldName="randMode" Caption="排列方式" VisibleIndex="5" />
<dx:GridViewDataTextColumn FieldName="regPerson" Caption="登记人" VisibleIndex="6" />
</Columns>
</dx:ASPxGridView>
</form>
</body>
</html>
