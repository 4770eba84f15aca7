<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseGathering.scaleDetail" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>提成登记</title>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:LinqDataSource ID="tab1_list" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="vi_scaleDetail" />
<asp:LinqDataSource ID="tab2_list" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="scaleDetail" />
<dx:ASPxPageControl ID="ASPxPageControl1" runat="server" ClientInstanceName="ASPxPageControl1" ActiveTabIndex="0">
<TabPages>
<dx:TabPage Text="待发提成"><ContentCollection><dx:ContentControl runat="server">
<dx:ASPxButton ID="ASPxButton2" runat="server" Text="计算并发放所选提成" OnClick="ASPxButton1_Click" />
<dx:ASPxGridView ID="ASPxGridView1" runat="server" ClientInstanceName="ASPxGridView1" DataSourceID="tab1_list" KeyFieldName="businessNo" AutoGenerateColumns="False">
<Columns>
<dx:GridViewCommandColumn ShowSelectCheckbox="True" VisibleIndex="0" />
<dx:GridViewDataTextColumn FieldName="businessNo" Caption="业务编号" VisibleIndex="1" />
<dx:GridViewDataTextColumn FieldName="houseName" Caption="房屋名称" VisibleIndex="2" />
<dx:GridViewDataTextColumn FieldName="customerName" Caption="客户" VisibleIndex="3" />
<dx:GridViewDataTextColumn FieldName="empName" Caption="置业顾问" VisibleIndex="4" />
<dx:GridViewDataTextColumn FieldName="shouldMoney" Caption="应收金额" VisibleIndex="5" />
<dx:GridViewDataTextColumn FieldName="alreadyMoney" Caption="已收金额" VisibleIndex="6" />
<dx:GridViewDataTextColumn FieldName="bonusFormula" Caption="提成公式" VisibleIndex="7" />
</Columns>
</dx:ASPxGridView>
</dx:ContentControl></ContentCollection></dx:TabPage>
<dx:TabPage Text="提成明细"><ContentCollection><dx:ContentControl runat="server">
<dx:ASPxGridView ID="ASPxGridView2" runat="server" ClientInstanceName="ASPxGridView2" DataSourceID="tab2_list" KeyFieldName="rowID" AutoGenerateColumns="False">
<Columns>
<dx:GridViewDataTextColumn FieldName="businessNo" Caption="业务编号" VisibleIndex="0" />
<dx:GridViewDataTextColumn FieldName="houseName" Caption="房屋名称" VisibleIndex="1" />
<dx:GridViewDataTextColumn FieldName="cumtomerName" Caption="客户" VisibleIndex="2" />
<dx:GridViewDataTextColumn FieldName="salePerson" Caption="置业顾问" VisibleIndex="3" />
<dx:GridViewDataTextColumn FieldName="shouldMoney" Caption="应收金额" VisibleIndex="4" />
<dx:GridViewDataTextColumn FieldName="rewardMoney" Caption="提成金额" VisibleIndex="5" />
<dx:GridViewDataTextColumn FieldName="rewardScale" Caption="提成比例" VisibleIndex="6" />
<dx:GridViewDataDateColumn FieldName="regDate" Caption="登记日期" VisibleIndex="7" />
</Columns>
</dx:ASPxGridView>
</dx:ContentControl></ContentCollection></dx:TabPage>
</TabPages>
</dx:ASPxPageControl>
</form>
</body>
</html>
