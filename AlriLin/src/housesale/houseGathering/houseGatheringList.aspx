<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseGathering.houseGatheringList" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
<meta charset="utf-8" />
<title>应收款</title>
<script type="text/javascript">
function editObj(businessNo) { location.href = 'houseGatheringOperation.aspx?businessNo=' + encodeURIComponent(businessNo); }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="myhidden" runat="server" />
<asp:LinqDataSource ID="SqlDS1" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="vi_houseGathering" />
<dx:ASPxPopupMenu ID="ASPxPopupMenu1" runat="server" ClientInstanceName="ASPxPopupMenu1" PopupElementID="grid1" PopupAction="RightMouseClick" AutoPostBack="True" OnItemClick="ASPxPopupMenu1_ItemClick">
<Items>
<dx:MenuItem Name="trueGroup" Text="显示分组栏" />
<dx:MenuItem Name="falseGroup" Text="隐藏分组栏" />
<dx:MenuItem Name="trueFilter" Text="显示过滤行" />
<dx:MenuItem Name="falseFilter" Text="隐藏过滤行" />
<dx:MenuItem Name="exportXLS" Text="导出XLS" />
<dx:MenuItem Name="exportPDF" Text="导出PDF" />
</Items>
</dx:ASPxPopupMenu>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="grid1" />
<dx:ASPxGridView ID="grid1" runat="server" ClientInstanceName="grid1" KeyFieldName="businessNo" AutoGenerateColumns="False" OnHtmlRowPrepared="gridData_HtmlRowPrepared">
<ClientSideEvents RowDblClick="function(s,e){s.GetRowValues(e.visibleIndex, 'businessNo', editObj);}" />
<Columns>
<dx:GridViewDataTextColumn Caption="操作" VisibleIndex="0"><DataItemTemplate><a href="javascript:editObj('<%# Eval("businessNo") %>')">收款</a></DataItemTemplate></dx:GridViewDataTextColumn>
<dx:GridViewDataTextColumn FieldName="businessNo" Caption="业务编号" VisibleIndex="1" />
<dx:GridViewDataTextColumn FieldName="houseNo" Caption="房号" VisibleIndex="2" />
<dx:GridViewDataTextColumn FieldName="houseName" Caption="房屋名称" VisibleIndex="3" />
<dx:GridViewDataTextColumn FieldName="roomNo" Caption="房间号" VisibleIndex="4" />
<dx:GridViewDataTextColumn FieldName="shouleMoney" Caption="应收（元）" VisibleIndex="5" />
<dx:GridViewDataTextColumn FieldName="acceptMoney" Caption="已收（元）" VisibleIndex="6" />
<dx:GridViewDataTextColumn FieldName="owed" Caption="欠款（元）" VisibleIndex="7" />
<dx:GridViewDataTextColumn FieldName="shouldDate" Caption="应收日期" VisibleIndex="8" />
</Columns>
</dx:ASPxGridView>
</form>
</body>
</html>
