<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.operatorSet" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>操作员设置</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "add") { openfwin("operatorSetAdd.aspx?opt=a&dm=", 420, 240); return; }
            if (name == "role") { withSelected(grid1, "yhlb", function (role) { window.open("purviewSetRoleConfig.aspx?dm=" + encodeURIComponent(role), "role", "width=420,height=560,scrollbars=yes"); }); return; }
            withSelected(grid1, "EmpID", function (id) {
                if (name == "edit") openfwin("operatorSetAdd.aspx?opt=e&dm=" + id, 420, 240);
                if (name == "project") openfwin("personProjectAdd.aspx?empid=" + id, 640, 440);
                if (name == "del" && confirm("确定删除该操作员？")) cb1.PerformCallback("2");
                if (name == "pwd" && confirm("确定将密码重置为000000？")) cb1.PerformCallback("4");
            });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items>
            <dx:MenuItem Name="add" Text="新增" /><dx:MenuItem Name="edit" Text="修改" /><dx:MenuItem Name="del" Text="删除" />
            <dx:MenuItem Name="pwd" Text="重置密码" /><dx:MenuItem Name="project" Text="项目权限" /><dx:MenuItem Name="role" Text="角色权限" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:HiddenField ID="myhidden" runat="server" />
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" KeyFieldName="EmpID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="Number" Caption="登录名" />
            <dx:GridViewDataTextColumn FieldName="Name" Caption="姓名" />
            <dx:GridViewDataTextColumn FieldName="yhlb" Caption="角色" />
            <dx:GridViewDataTextColumn FieldName="EmpID" Caption="编号" />
        </Columns>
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
        <ClientSideEvents CallbackComplete="function(s, e) { grid1.Refresh(); }" />
    </dx:ASPxCallback>
    </form>
</body>
</html>
