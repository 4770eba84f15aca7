<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseBuild.houseCreateGuideUnit" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
<meta charset="utf-8" />
<title>单元列表</title>
</head>
<body>
<form id="form1" runat="server">
<dx:ASPxGridView ID="ASPxGV_buildingUnit" runat="server" ClientInstanceName="ASPxGV_buildingUnit" KeyFieldName="rowID" AutoGenerateColumns="False" Caption="单元列表"
    OnRowInserting="ASPxGV_buildingUnit_RowInserting" OnRowUpdating="ASPxGV_buildingUnit_RowUpdating" OnRowDeleting="ASPxGV_buildingUnit_RowDeleting">
<Columns>
<dx:GridViewCommandColumn VisibleIndex="0"><NewButton Visible="True" /><EditButton Visible="True" /><DeleteButton Visible="True" /></dx:GridViewCommandColumn>
<dx:GridViewDataTextColumn FieldName="unitNo" Caption="单元编号" VisibleIndex="1" />
<dx:GridViewDataTextColumn FieldName="unitName" Caption="单元名称" VisibleIndex="2" />
<dx:GridViewDataTextColumn FieldName="roomNum" Caption="户数" VisibleIndex="3" />
<dx:GridViewDataTextColumn FieldName="lineCount" Caption="层数" VisibleIndex="4" />
<dx:GridViewDataTextColumn FieldName="columnCount" Caption="每层户数" VisibleIndex="5" />
<dx:GridViewDataTextColumn FieldName="Note" Caption="备注" VisibleIndex="6" />
<dx:GridViewDataTextColumn FieldName="rowID" Caption="" VisibleIndex="7"><DataItemTemplate><a href="houseCreateGuideUnitAdd.aspx?opt=e&amp;rowID=<%# Eval("rowID") %>">编辑</a></DataItemTemplate></dx:GridViewDataTextColumn>
</Columns>
</dx:ASPxGridView>
<a href="houseCreateGuideUnitAdd.aspx?opt=a">新增单元</a> <a href="houseBuildList1.aspx">返回房态</a>
</form>
</body>
</html>
