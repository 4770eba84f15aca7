<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.dictManager" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>代码字典</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        function showType(typeName) {
            document.getElementById("myhidden").value = typeName;
            grid2.Refresh();
        }
        function fwinSaved() { grid2.Refresh(); }
        function menuClick(name) {
            if (name == "add" || name == "edit")
                withSelected(grid2, "rowID", function (id) { openfwin("dictAdd.aspx?opt=" + (name == "add" ? "a" : "e") + "&rowID=" + id); });
            if (name == "del")
                withSelected(grid2, "rowID", function (id) { if (confirm("确定删除该代码？")) cb1.PerformCallback("2"); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items>
            <dx:MenuItem Name="add" Text="新增（同类别）" />
            <dx:MenuItem Name="edit" Text="修改" />
            <dx:MenuItem Name="del" Text="删除" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="myhidden" runat="server" />
            <asp:HiddenField ID="myhidden1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <table><tr><td valign="top">
    <dx:ASPxGridView ID="ASPxGridView1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1"
        KeyFieldName="typeName" AutoGenerateColumns="False" Caption="类别">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="typeName" Caption="类别名称">
                <DataItemTemplate><a href="javascript:void(0)" onclick="showType(this.innerHTML)"><%# Eval("typeName") %></a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="num" Caption="代码数" />
        </Columns>
        <SettingsPager PageSize="50" />
    </dx:ASPxGridView>
    </td><td valign="top">
    <dx:ASPxGridView ID="ASPxGridView2" ClientInstanceName="grid2" runat="server" DataSourceID="SqlDataSource2"
        KeyFieldName="rowID" AutoGenerateColumns="False" Caption="代码">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="typeName" Caption="类别" />
            <dx:GridViewDataTextColumn FieldName="code" Caption="代码" />
            <dx:GridViewDataTextColumn FieldName="codename" Caption="名称" />
            <dx:GridViewDataTextColumn FieldName="note" Caption="备注" />
            <dx:GridViewDataTextColumn FieldName="stopFlag" Caption="停用" />
        </Columns>
        <SettingsPager PageSize="20" />
    </dx:ASPxGridView>
    </td></tr></table>
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { grid1.Refresh(); grid2.Refresh(); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT typeName, COUNT(*) AS num FROM codeDictionary GROUP BY typeName ORDER BY typeName" />
    <asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, typeName, code, codename, note, stopFlag FROM codeDictionary WHERE typeName = @typeName OR @typeName = '' ORDER BY typeName, code">
        <SelectParameters>
            <asp:ControlParameter Name="typeName" ControlID="myhidden" PropertyName="Value" Type="String" ConvertEmptyStringToNull="False" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
