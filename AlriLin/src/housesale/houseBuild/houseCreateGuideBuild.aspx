<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseBuild.houseCreateGuideBuild" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>楼栋管理</title>
<script type="text/javascript">
function show(r) { document.getElementById("msg").innerHTML = r; }
function withRow(field, f) {
    grid1.GetSelectedFieldValues(field, function (v) { if (v.length == 0) { show('请先选择楼栋'); return; } f(v[v.length - 1]); });
}
function menuClick(name) {
    switch (name) {
        case 'add': location.href = 'houseCreateGuideBuildAdd.aspx?opt=a&projectNo=' + curProject; break;
        case 'edit': withRow('rowID', function (id) { location.href = 'houseCreateGuideBuildAdd.aspx?opt=e&rowID=' + id; }); break;
        case 'see': withRow('buildingsNo', function (no) { location.href = 'houseCreateGuideBuildAdd.aspx?opt=see&projectNo=' + curProject + '&buildingNo=' + no; }); break;
        case 'new': grid1.AddNewRow(); break;
        case 'del': withRow('rowID', function (id) { if (confirm('删除所选楼栋？')) ASPxCallback1.PerformCallback('2'); }); break;
        case 'guide': location.href = 'houseCreateGuide.aspx'; break;
    }
}
</script>
</head>
<body>
<form id="form1" runat="server">
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){grid1.Refresh();}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback2" runat="server" ClientInstanceName="ASPxCallback2" OnCallback="ASPxCallback2_Callback" />
<dx:ASPxHiddenField ID="ASPxHiddenField1" runat="server" ClientInstanceName="ASPxHiddenField1" />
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
    SelectCommand="SELECT rowID, projectNo, buildingsNo, buildingsName, buildingType, layerCount, houseType, randMode, JPGUrl, startLayer, Note, regPerson, regDate FROM buildingBase WHERE projectNo = @projectNo ORDER BY buildingsNo"
    InsertCommand="INSERT INTO buildingBase (rowID, projectNo, buildingsNo, buildingsName, buildingType, layerCount, houseType, randMode, JPGUrl, Note, regPerson, regDate) VALUES (@rowID, @projectNo, @buildingsNo, @buildingsName, @buildingType, @layerCount, @houseType, @randMode, @JPGurl, @Note, @regPerson, @regDate)"
    UpdateCommand="UPDATE buildingBase SET projectNo = @projectNo, buildingsNo = @buildingsNo, buildingsName = @buildingsName, buildingType = @buildingType, layerCount = @layerCount, houseType = @houseType, randMode = @randMode, JPGUrl = @JPGurl, Note = @Note WHERE rowID = @rowID">
<SelectParameters><asp:SessionParameter Name="projectNo" SessionField="projectNo" Type="String" /></SelectParameters>
<InsertParameters>
<asp:Parameter Name="rowID" DbType="Guid" /><asp:Parameter Name="projectNo" Type="String" /><asp:Parameter Name="buildingsNo" Type="String" /><asp:Parameter Name="buildingsName" Type="String" />
<asp:Parameter Name="buildingType" Type="String" /><asp:Parameter Name="layerCount" Type="String" /><asp:Parameter Name="houseType" Type="String" /><asp:Parameter Name="randMode" Type="String" />
<asp:Parameter Name="JPGurl" Type="String" /><asp:Parameter Name="Note" Type="String" /><asp:Parameter Name="regPerson" Type="String" /><asp:Parameter Name="regDate" Type="DateTime" />
</InsertParameters>
<UpdateParameters>
<asp:Parameter Name="projectNo" Type="String" /><asp:Parameter Name="buildingsNo" Type="String" /><asp:Parameter Name="buildingsName" Type="String" />
<asp:Parameter Name="buildingType" Type="String" /><asp:Parameter Name="layerCount" Type="String" /><asp:Parameter Name="houseType" Type="String" /><asp:Parameter Name="randMode" Type="String" />
<asp:Parameter Name="JPGurl" Type="String" /><asp:Parameter Name="Note" Type="String" /><asp:Parameter Name="rowID" DbType="Guid" />
</UpdateParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="LinqDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>" SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="楼栋类别" /></SelectParameters></asp:SqlDataSource>
<asp:SqlDataSource ID="LinqDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>" SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="层数" /></SelectParameters></asp:SqlDataSource>
<asp:SqlDataSource ID="LinqDataSource3" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>" SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="房屋类别" /></SelectParameters></asp:SqlDataSource>
<asp:SqlDataSource ID="LinqDataSource4" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>" SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
<SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="排列方式" /></SelectParameters></asp:SqlDataSource>
<dx:ASPxMenu ID="ASPxMenu2" runat="server" ClientInstanceName="ASPxMenu2">
<Items>
<dx:MenuItem Name="add" Text="新增" />
<dx:MenuItem Name="new" Text="表格新增" />
<dx:MenuItem Name="edit" Text="编辑" />
<dx:MenuItem Name="see" Text="查看" />
<dx:MenuItem Name="del" Text="删除" />
<dx:MenuItem Name="guide" Text="建楼向导" />
</Items>
<ClientSideEvents ItemClick="function(s,e){menuClick(e.item.name);}" />
</dx:ASPxMenu>
<dx:ASPxGridView ID="grid1" runat="server" ClientInstanceName="grid1" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False"
    OnRowInserting="grid1_RowInserting" OnRowUpdating="grid1_RowUpdating">
<ClientSideEvents SelectionChanged="function(s,e){ withRow('rowID', function (id) { ASPxCallback2.PerformCallback(id); }); }" />
<Columns>
<dx:GridViewCommandColumn ShowSelectCheckbox="True" VisibleIndex="0"><EditButton Visible="True" /></dx:GridViewCommandColumn>
<dx:GridViewDataTextColumn FieldName="projectNo" Caption="项目编号" VisibleIndex="1" />
<dx:GridViewDataTextColumn FieldName="buildingsNo" Caption="楼栋编号" VisibleIndex="2" />
<dx:GridViewDataTextColumn FieldName="buildingsName" Caption="楼栋名称" VisibleIndex="3" />
<dx:GridViewDataTextColumn FieldName="buildingType" Caption="楼栋类别" VisibleIndex="4" />
<dx:GridViewDataTextColumn FieldName="layerCount" Caption="层数" VisibleIndex="5" />
<dx:GridViewDataTextColumn FieldName="houseType" Caption="房屋类别" VisibleIndex="6" />
<dx:GridViewDataTextColumn FieldName="regPerson" Caption="登记人" VisibleIndex="7" />
<dx:GridViewDataDateColumn FieldName="regDate" Caption="登记日期" VisibleIndex="8" />
</Columns>
<Templates><EditForm>
<table>
<tr><td>项目编号</td><td><dx:ASPxTextBox ID="projectNo" runat="server" Text='<%# Session["projectNo"] %>' ReadOnly="true" /></td>
    <td>楼栋编号</td><td><dx:ASPxTextBox ID="buildingsNo" runat="server" Text='<%# Eval("buildingsNo") %>' /></td></tr>
<tr><td>楼栋名称</td><td><dx:ASPxTextBox ID="buildingsName" runat="server" Text='<%# Eval("buildingsName") %>' /></td>
    <td>楼栋类别</td><td><dx:ASPxComboBox ID="buildingType" runat="server" DataSourceID="LinqDataSource1" ValueField="codename" TextField="codename" ValueType="System.String" Value='<%# Eval("buildingType") %>' /></td></tr>
<tr><td>层数</td><td><dx:ASPxComboBox ID="layerCount" runat="server" DataSourceID="LinqDataSource2" ValueField="codename" TextField="codename" ValueType="System.String" Value='<%# Eval("layerCount") %>' /></td>
    <td>房屋类别</td><td><dx:ASPxComboBox ID="houseType" runat="server" DataSourceID="LinqDataSource3" ValueField="codename" TextField="codename" ValueType="System.String" Value='<%# Eval("houseType") %>' /></td></tr>
<tr><td>排列方式</td><td><dx:ASPxComboBox ID="randMode" runat="server" DataSourceID="LinqDataSource4" ValueField="codename" TextField="codename" ValueType="System.String" Value='<%# Eval("randMode") %>' /></td>
    <td>图片地址</td><td><dx:ASPxTextBox ID="JPGurl" runat="server" Text='<%# Eval("JPGUrl") %>' /></td></tr>
<tr><td>登记日期</td><td><dx:ASPxDateEdit ID="regDate" runat="server" Value='<%# Eval("regDate") %>' ReadOnly="true" /></td></tr>
<tr><td>备注</td><td colspan="3"><dx:ASPxMemo ID="Note" runat="server" Text='<%# Eval("Note") %>' Rows="2" /></td></tr>
</table>
<dx:ASPxGridViewTemplateReplacement ID="UpdateButton" ReplacementType="EditFormUpdateButton" runat="server" />
<dx:ASPxGridViewTemplateReplacement ID="CancelButton" ReplacementType="EditFormCancelButton" runat="server" />
</EditForm></Templates>
</dx:ASPxGridView>
<span id="msg"></span>
</form>
<script type="text/javascript">var curProject = '<%= Session["projectNo"] %>';</script>
</body>
</html>
