<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.StatReport.houseSaleControl" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>销控统计</title>
<script type="text/javascript">
function menuClick(name) {
    if (name == 'query') document.getElementById('form1').submit();
    else if (name == 'report') location.href = 'report.aspx?projectno=' + encodeURIComponent(ASPxCB_projectNo.GetValue() || '%') + '&buildno=' + encodeURIComponent(buildNoText.GetText());
}
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="hiddenHouseNo" runat="server" />
<asp:HiddenField ID="hiddenBussNo" runat="server" />
<asp:HiddenField ID="hiddenState" runat="server" />
<asp:HiddenField ID="hiddenbusinFlag" runat="server" />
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
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
    SelectCommand="SELECT * FROM dbo.pro_houseSaleTotal(@projectno, @buildingsNo)">
<SelectParameters>
<asp:ControlParameter Name="projectno" ControlID="ASPxCB_projectNo" PropertyName="Value" Type="String" DefaultValue="%" />
<asp:ControlParameter Name="buildingsNo" ControlID="buildNoText" PropertyName="Text" Type="String" DefaultValue="%" />
</SelectParameters>
</asp:SqlDataSource>
<dx:ASPxMenu ID="ASPxMenu1" runat="server" ClientInstanceName="ASPxMenu1">
<Items>
<dx:MenuItem Name="query" Text="查询" />
<dx:MenuItem Name="report" Text="打印销控明细表" />
</Items>
<ClientSideEvents ItemClick="function(s,e){menuClick(e.item.name);}" />
</dx:ASPxMenu>
<asp:Label ID="Label1" runat="server" Text="项目：" /><dx:ASPxComboBox ID="ASPxCB_projectNo" runat="server" ClientInstanceName="ASPxCB_projectNo" ValueField="projectNo" TextField="projectName" ValueType="System.String" />
<asp:Label ID="Label2" runat="server" Text="楼栋编号：" /><dx:ASPxTextBox ID="buildNoText" runat="server" ClientInstanceName="buildNoText" />
<dx:ASPxGridView ID="grid1" runat="server" ClientInstanceName="grid1" DataSourceID="SqlDataSource1" AutoGenerateColumns="True" OnProcessColumnAutoFilter="gridData_ProcessColumnAutoFilter" />
</form>
</body>
</html>
