<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.noticeSet" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>公告管理</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "query") { grid1.Refresh(); return; }
            if (name == "add") { openfwin("noticeAdd1.aspx?opt=a", 760, 520); return; }
            withSelected(grid1, "rowID", function (id) {
                if (name == "edit" || name == "see") openfwin("noticeAdd1.aspx?opt=" + (name == "edit" ? "e" : name) + "&rowID=" + id, 760, 520);
                if (name == "project") openfwin("noticeProjectAdd.aspx?YRowID=" + id, 600, 400);
                if (name == "del" && confirm("确定删除该公告及其附件？")) cb1.PerformCallback(id);
            });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items>
            <dx:MenuItem Name="query" Text="查询" /><dx:MenuItem Name="add" Text="新增" /><dx:MenuItem Name="edit" Text="修改" />
            <dx:MenuItem Name="see" Text="查看" /><dx:MenuItem Name="project" Text="发布项目" /><dx:MenuItem Name="del" Text="删除" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>标题 <dx:ASPxTextBox ID="ASPxTextBox_Title" runat="server" /><asp:HiddenField ID="HiddenField1" runat="server" /></ContentTemplate>
    </asp:UpdatePanel>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="LinqDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="Title" Caption="标题" />
            <dx:GridViewDataTextColumn FieldName="Contents" Caption="内容" />
            <dx:GridViewDataDateColumn FieldName="StartDate" Caption="开始日期" />
            <dx:GridViewDataDateColumn FieldName="EndDate" Caption="结束日期" />
            <dx:GridViewDataTextColumn FieldName="OperatorName" Caption="发布人" />
        </Columns>
        <SettingsDetail ShowDetailRow="True" />
        <Templates>
            <DetailRow>
                <dx:ASPxGridView ID="detailgrid" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False"
                    OnBeforePerformDataSelect="detailgrid_BeforePerformDataSelect" OnRowDeleting="detailgrid_RowDeleting">
                    <Columns>
                        <dx:GridViewCommandColumn><DeleteButton Visible="True" /></dx:GridViewCommandColumn>
                        <dx:GridViewDataTextColumn FieldName="logoOldName" Caption="附件">
                            <DataItemTemplate><a href='..<%# Eval("logoRelativePath") %><%# Eval("logoNewName") %>' target="_blank"><%# Eval("logoOldName") %></a></DataItemTemplate>
                        </dx:GridViewDataTextColumn>
                        <dx:GridViewDataTextColumn FieldName="logoFileSize" Caption="大小（字节）" />
                    </Columns>
                </dx:ASPxGridView>
            </DetailRow>
        </Templates>
    </dx:ASPxGridView>
    <dx:ASPxPopupMenu ID="ASPxPopupMenu1" runat="server" PopupElementID="grid1" AutoPostBack="True" OnItemClick="ASPxPopupMenu1_ItemClick">
        <Items>
            <dx:MenuItem Name="trueGroup" Text="显示分组栏" /><dx:MenuItem Name="falseGroup" Text="隐藏分组栏" />
            <dx:MenuItem Name="trueFilter" Text="显示过滤行" /><dx:MenuItem Name="falseFilter" Text="隐藏过滤行" />
            <dx:MenuItem Name="exportXLS" Text="导出XLS" /><dx:MenuItem Name="exportPDF" Text="导出PDF" />
        </Items>
    </dx:ASPxPopupMenu>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="grid1" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { if (e.result == 'f') alert('删除失败！'); grid1.Refresh(); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="LinqDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, Title, Contents, StartDate, EndDate, OperatorName FROM notice WHERE (@Title = '' OR CHARINDEX(@Title, Title) > 0) ORDER BY StartDate DESC">
        <SelectParameters>
            <asp:ControlParameter Name="Title" ControlID="ASPxTextBox_Title" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" OldValuesParameterFormatString="original_{0}" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, logoOldName, logoNewName, logoRelativePath, logoFileSize FROM uploadFileImage WHERE YWrowID = @YWrowID"
        DeleteCommand="DELETE FROM uploadFileImage WHERE rowID = @original_rowID">
        <SelectParameters>
            <asp:ControlParameter Name="YWrowID" ControlID="HiddenField1" PropertyName="Value" Type="String" ConvertEmptyStringToNull="False" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
