<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.noticeProjectAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>公告发布项目</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "add") grid1.AddNewRow();
            if (name == "del") withSelected(grid1, "rowID", function (id) { if (confirm("确定取消该项目？")) cb1.PerformCallback("2"); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items><dx:MenuItem Name="add" Text="新增项目" /><dx:MenuItem Name="del" Text="删除项目" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="myhidden" runat="server" /><asp:HiddenField ID="myhidden1" runat="server" />
            <dx:ASPxTextBox ID="YRowIDtx" runat="server" ClientVisible="False" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="projectNo" Caption="项目代码" />
            <dx:GridViewDataTextColumn FieldName="projectName" Caption="项目名称" />
        </Columns>
        <Templates>
            <EditForm>
                项目 <dx:ASPxComboBox ID="projectNo" runat="server" DataSourceID="linqDataProjectNo" TextField="projectName" ValueField="projectNo" Value='<%# Bind("projectNo") %>' />
                <a href="javascript:grid1.UpdateEdit()">保存</a> <a href="javascript:grid1.CancelEdit()">取消</a>
            </EditForm>
        </Templates>
    </dx:ASPxGridView>
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { grid1.Refresh(); }" />
    </dx:ASPxCallback>
    <asp:LinqDataSource ID="linqDataProjectNo" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="projectDeatil" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, projectNo, projectName FROM noticeProject WHERE CONVERT(NVARCHAR(MAX), YRowID) = @YRowID ORDER BY projectNo"
        InsertCommand="INSERT INTO noticeProject (rowID, YRowID, projectNo, projectName) SELECT NEWID(), CONVERT(UNIQUEIDENTIFIER, @YRowID), projectNo, projectName FROM projectDeatil WHERE projectNo = @projectNo">
        <SelectParameters>
            <asp:ControlParameter Name="YRowID" ControlID="YRowIDtx" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" />
        </SelectParameters>
        <InsertParameters>
            <asp:ControlParameter Name="YRowID" ControlID="YRowIDtx" PropertyName="Text" Type="String" />
        </InsertParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
