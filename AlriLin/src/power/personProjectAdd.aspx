<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.personProjectAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>操作员项目</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "add") openfwin("searchProjectChoose.aspx?empID=" + encodeURIComponent(empidtx.GetText()), 560, 360);
            if (name == "del") withSelected(grid1, "rowID", function (id) { if (confirm("确定取消该项目权限？")) cb1.PerformCallback("2"); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items><dx:MenuItem Name="add" Text="添加项目" /><dx:MenuItem Name="del" Text="删除项目" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="myhidden" runat="server" /><asp:HiddenField ID="myhidden1" runat="server" />
            <dx:ASPxTextBox ID="empidtx" ClientInstanceName="empidtx" runat="server" ClientVisible="False" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="projectNo" Caption="项目代码" />
            <dx:GridViewDataTextColumn FieldName="projectName" Caption="项目名称" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { grid1.Refresh(); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, projectNo, projectName FROM OperatorProject WHERE CONVERT(NVARCHAR(MAX), empID) = @empID ORDER BY projectNo">
        <SelectParameters>
            <asp:ControlParameter Name="empID" ControlID="empidtx" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
