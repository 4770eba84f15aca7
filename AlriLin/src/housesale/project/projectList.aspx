<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.project.projectList" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>销售项目</title>
<script type="text/javascript">
function show(r) { document.getElementById("msg").innerHTML = r; }
function withRow(field, f) {
    grid1.GetSelectedFieldValues(field, function (v) { if (v.length == 0) { show('请先选择项目'); return; } f(v[v.length - 1]); });
}
function menuClick(name) {
    switch (name) {
        case 'add': location.href = 'projectAdd.aspx?opt=a'; break;
        case 'edit': withRow('rowID', function (id) { location.href = 'projectAdd.aspx?opt=e&rowID=' + id; }); break;
        case 'see': withRow('projectNo', function (no) { location.href = 'projectAdd.aspx?opt=see&projectNo=' + no; }); break;
        case 'del': withRow('rowID', function (id) { if (confirm('删除所选项目？')) ASPxCallback1.PerformCallback(id); }); break;
        case 'cur': withRow('rowID', function (id) { ASPxCallback2.PerformCallback(id); }); break;
    }
}
</script>
</head>
<body>
<form id="form" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){grid1.Refresh(); ASPxCallback3.PerformCallback('0'); show('已删除');}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback2" runat="server" ClientInstanceName="ASPxCallback2" OnCallback="ASPxCallback2_Callback"><ClientSideEvents CallbackComplete="function(s,e){show('已设为当前项目');}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback3" runat="server" ClientInstanceName="ASPxCallback3" OnCallback="ASPxCallback3_Callback" />
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
    SelectCommand="SELECT rowID, projectNo, projectName, regionAddress, saleAddress, saleTel, projectDate, saleDate, regPerson, regDate FROM projectDeatil ORDER BY projectNo" />
<asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="projectDeatil" />
当前项目：<dx:ASPxComboBox ID="ASPxComboBox1" runat="server" ClientInstanceName="ASPxComboBox1" ValueField="rowID" TextField="projectName" ValueType="System.String">
<ClientSideEvents SelectedIndexChanged="function(s,e){ASPxCallback2.PerformCallback(s.GetValue());}" />
</dx:ASPxComboBox>
<dx:ASPxMenu ID="ASPxMenu2" runat="server" ClientInstanceName="ASPxMenu2">
<Items>
<dx:MenuItem Name="add" Text="新增" />
<dx:MenuItem Name="edit" Text="编辑" />
<dx:MenuItem Name="see" Text="查看" />
<dx:MenuItem Name="del" Text="删除" />
<dx:MenuItem Name="cur" Text="设为当前项目" />
</Items>
<ClientSideEvents ItemClick="function(s,e){menuClick(e.item.name);}" />
</dx:ASPxMenu>
<dx:ASPxGridView ID="grid1" runat="server" ClientInstanceName="grid1" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
<Columns>
<dx:GridViewCommandColumn ShowSelectCheckbox="True" VisibleIndex="0" />
<dx:GridViewDataTextColumn FieldName="projectNo" Caption="项目编号" VisibleIndex="1" />
<dx:GridViewDataTextColumn FieldName="projectName" Caption="项目名称" VisibleIndex="2" />
<dx:GridViewDataTextColumn FieldName="regionAddress" Caption="项目地址" VisibleIndex="3" />
<dx:GridViewDataTextColumn FieldName="saleAddress" Caption="售楼地址" VisibleIndex="4" />
<dx:GridViewDataTextColumn FieldName="saleTel" Caption="售楼电话" VisibleIndex="5" />
<dx:GridViewDataTextColumn FieldName="regPerson" Caption="登记人" VisibleIndex="6" />
<dx:GridViewDataDateColumn FieldName="regDate" Caption="登记日期" VisibleIndex="7" />
</Columns>
</dx:ASPxGridView>
<span id="msg"></span>
</form>
</body>
</html>
