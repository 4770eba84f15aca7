<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.searchProjectChoose" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>选择项目</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items><dx:MenuItem Name="query" Text="查询" /><dx:MenuItem Name="ok" Text="确定" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { if (e.item.name == 'query') grid1.Refresh(); else cb1.PerformCallback('0'); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="myhidden" runat="server" /><asp:HiddenField ID="myhidden1" runat="server" />
            项目代码 <dx:ASPxTextBox ID="projectNoTextbox" runat="server" />
            项目名称 <dx:ASPxTextBox ID="projectNameTextbox" runat="server" />
            <dx:ASPxTextBox ID="empidtx" runat="server" ClientVisible="False" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="projectNo" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="projectNo" Caption="项目代码" />
            <dx:GridViewDataTextColumn FieldName="projectName" Caption="项目名称" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { window.parent.closefwin(1); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectNo, projectName FROM projectDeatil WHERE (@projectNo = '' OR CHARINDEX(@projectNo, projectNo) > 0) AND (@projectName = '' OR CHARINDEX(@projectName, projectName) > 0) ORDER BY projectNo">
        <SelectParameters>
            <asp:ControlParameter Name="projectNo" ControlID="projectNoTextbox" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" />
            <asp:ControlParameter Name="projectName" ControlID="projectNameTextbox" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
