<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseBuild.houseCreateGuide" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>楼栋向导</title>
<script type="text/javascript">
function show(r) { document.getElementById("msg").innerHTML = r; }
function buildingSaved(r) {
    if (r == '超注册限制' || r == 'f' || r == '0' || r == '') { show(r == '超注册限制' ? r : '保存失败'); return; }
    ASPxHiddenField1.Set('buildingNo', r);
    ASPxTB_buildingNo.SetText(r);
    ASPxPageControl1.GetTab(1).SetVisible(true);
    ASPxPageControl1.SetActiveTab(ASPxPageControl1.GetTab(1));
    ASPxPageControl1.GetTab(0).SetVisible(false);
    grid1.Refresh();
    show('楼栋 ' + r + ' 已保存，请录入单元');
}
function menuClick(name) {
    switch (name) {
        case 'add': grid1.AddNewRow(); break;
        case 'del': ASPxCallback3.PerformCallback('2'); break;
        case 'create': ASPxCallback2.PerformCallback('0'); break;
    }
}
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:HiddenField ID="myhidden" runat="server" />
<dx:ASPxHiddenField ID="ASPxHiddenField1" runat="server" ClientInstanceName="ASPxHiddenField1" />
<dx:ASPxHiddenField ID="ASPxHiddenField2" runat="server" ClientInstanceName="ASPxHiddenField2" />
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){buildingSaved(e.result);}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback2" runat="server" ClientInstanceName="ASPxCallback2" OnCallback="ASPxCallback2_Callback"><ClientSideEvents CallbackComplete="function(s,e){show('房屋已生成，<a href=\'houseBuildList1.aspx\'>查看房态</a>');}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback3" runat="server" ClientInstanceName="ASPxCallback3" OnCallback="ASPxCallback3_Callback"><ClientSideEvents CallbackComplete="function(s,e){grid1.Refresh();}" /></dx:ASPxCallback>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
    SelectCommand="SELECT rowID, projectNo, buildingsNo, unitNo, unitName, roomNum, lineCount, columnCount, Note FROM buildingUnit WHERE projectNo = @projectNo AND buildingsNo = @buildingsNo ORDER BY unitNo"
    InsertCommand="INSERT INTO buildingUnit (rowID, projectNo, buildingsNo, unitNo, unitName, roomNum, lineCount, columnCount, Note) VALUES (NEWID(), @projectNo, @buildingsNo, @unitNo, @unitName, @roomNum, @lineCount, @columnCount, @Note)"
    UpdateCommand="UPDATE buildingUnit SET unitNo = @unitNo, unitName = @unitName, roomNum = @roomNum, lineCount = @lineCount, columnCount = @columnCount, Note = @Note WHERE rowID = @rowID">
<SelectParameters>
<asp:SessionParameter Name="projectNo" SessionField="projectNo" Type="String" />
<asp:SessionParameter Name="buildingsNo" SessionField="buildingNo" Type="String" />
</SelectParameters>
<InsertParameters>
<asp:SessionParameter Name="projectNo" SessionField="projectNo" Type="String" />
<asp:SessionParameter Name="buildingsNo" SessionField="buildingNo" Type="String" />
<asp:Parameter Name="unitNo" Type="String" /><asp:Parameter Name="unitName" Type="String" /><asp:Parameter Name="roomNum" Type="String" />
<asp:Parameter Name="lineCount" Type="Int32" /><asp:Parameter Name="columnCount" Type="Int32" /><asp:Parameter Name="Note" Type="String" />
</InsertParameters>
<UpdateParameters>
<asp:Parameter Name="unitNo" Type="String" /><asp:Parameter Name="unitName" Type="String" /><asp:Parameter Name="roomNum" Type="String" />
<asp:Parameter Name="lineCount" Type="Int32" /><asp:Parameter Name="columnCount" Type="Int32" /><asp:Parameter Name="Note" Type="String" />
<asp:Parameter Name="rowID" DbType="Guid" />
</UpdateParameters>
</asp:SqlDataSource>
<dx:ASPxPageControl ID="ASPxPageControl1" runat="server" ClientInstanceName="ASPxPageControl1" ActiveTabIndex="0">
<TabPages>
<dx:TabPage Text="楼栋信息"><ContentCollection><dx:ContentControl ID="ContentControl1" runat="server">
<table>
<tr><td><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="所属项目" /></td><td><dx:ASPxTextBox ID="ASPxTB_ProjectName" runat="server" ClientInstanceName="ASPxTB_ProjectName" ReadOnly="true" /></td>
    <td>项目编号</td><td><dx:ASPxTextBox ID="ASPxTB_ProjectNo" runat="server" ClientInstanceName="ASPxTB_ProjectNo" ReadOnly="true" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="楼栋编号" /></td><td><dx:ASPxTextBox ID="ASPxTB_buildingNo" runat="server" ClientInstanceName="ASPxTB_buildingNo" ReadOnly="true" /></td>
    <td><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="楼栋名称" /></td><td><dx:ASPxTextBox ID="ASPxTB_buildingName" runat="server" ClientInstanceName="ASPxTB_buildingName" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="楼栋类别" /></td><td><dx:ASPxComboBox ID="ASPxCB_buildingType" runat="server" ClientInstanceName="ASPxCB_buildingType" ValueField="code" TextField="codename" ValueType="System.String" /></td>
    <td><dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="层数" /></td><td><dx:ASPxComboBox ID="ASPxCB_layerCount" runat="server" ClientInstanceName="ASPxCB_layerCount" ValueField="code" TextField="codename" ValueType="System.String" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="房屋类别" /></td><td><dx:ASPxComboBox ID="ASPxCB_houseType" runat="server" ClientInstanceName="ASPxCB_houseType" ValueField="code" TextField="codename" ValueType="System.String" /></td>
    <td>起始层</td><td><dx:ASPxTextBox ID="ASPxTB_startLayer" runat="server" ClientInstanceName="ASPxTB_startLayer" Text="1" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel8" runat="server" Text="登记人" /></td><td><dx:ASPxTextBox ID="regPerson" runat="server" ClientInstanceName="regPerson" ReadOnly="true" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="备注" /></td><td colspan="3"><dx:ASPxMemo ID="ASPxMemo_Note" runat="server" ClientInstanceName="ASPxMemo_Note" Rows="3" /></td></tr>
</table>
<input type="button" value="保存并下一步" onclick="ASPxCallback1.PerformCallback('0')" />
</dx:ContentControl></ContentCollection></dx:TabPage>
<dx:TabPage Text="单元信息"><ContentCollection><dx:ContentControl ID="ContentControl2" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<dx:ASPxMenu ID="ASPxMenu2" runat="server" ClientInstanceName="ASPxMenu2">
<Items>
<dx:MenuItem Name="add" Text="新增单元" />
<dx:MenuItem Name="del" Text="删除单元" />
<dx:MenuItem Name="create" Text="生成房屋" />
</Items>
<ClientSideEvents ItemClick="function(s,e){menuClick(e.item.name);}" />
</dx:ASPxMenu>
<dx:ASPxGridView ID="grid1" runat="server" ClientInstanceName="grid1" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
<Columns>
<dx:GridViewCommandColumn ShowSelectCheckbox="True" VisibleIndex="0"><EditButton Visible="True" /></dx:GridViewCommandColumn>
<dx:GridViewDataTextColumn FieldName="unitNo" Caption="单元编号" VisibleIndex="1" />
<dx:GridViewDataTextColumn FieldName="unitName" Caption="单元名称" VisibleIndex="2" />
<dx:GridViewDataTextColumn FieldName="roomNum" Caption="户数" VisibleIndex="3" />
<dx:GridViewDataTextColumn FieldName="lineCount" Caption="层数" VisibleIndex="4" />
<dx:GridViewDataTextColumn FieldName="columnCount" Caption="每层户数" VisibleIndex="5" />
<dx:GridViewDataTextColumn FieldName="Note" Caption="备注" VisibleIndex="6" />
</Columns>
</dx:ASPxGridView>
</ContentTemplate></asp:UpdatePanel>
</dx:ContentControl></ContentCollection></dx:TabPage>
</TabPages>
</dx:ASPxPageControl>
<span id="msg"></span>
</form>
</body>
</html>
