<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.emailArg" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>邮件参数</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items><dx:MenuItem Name="add" Text="新增" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { grid.AddNewRow(); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="grid" ClientInstanceName="grid" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID"
        AutoGenerateColumns="False" OnRowInserting="grid_RowInserting" OnRowUpdating="grid_RowUpdating">
        <Columns>
            <dx:GridViewCommandColumn>
                <EditButton Visible="True" />
                <DeleteButton Visible="True" />
            </dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="serverName" Caption="邮件服务器" />
            <dx:GridViewDataTextColumn FieldName="useName" Caption="用户名" />
            <dx:GridViewDataTextColumn FieldName="putEmail" Caption="发件邮箱" />
            <dx:GridViewDataTextColumn FieldName="auditEmail" Caption="审核邮箱" />
        </Columns>
        <Templates>
            <EditForm>
                <table>
                    <tr><td>邮件服务器</td><td><dx:ASPxTextBox ID="serverName" runat="server" Text='<%# Eval("serverName") %>' OnValidation="serverName_Validation">
                        <ValidationSettings ErrorText="服务器名至少两个字符" /></dx:ASPxTextBox></td>
                        <td>用户名</td><td><dx:ASPxTextBox ID="useName" runat="server" Text='<%# Eval("useName") %>' /></td></tr>
                    <tr><td>密码</td><td><dx:ASPxTextBox ID="Password" runat="server" Password="True" Text='<%# Eval("Password") %>' /></td>
                        <td>发件邮箱</td><td><dx:ASPxTextBox ID="putEmail" runat="server" Text='<%# Eval("putEmail") %>' /></td></tr>
                    <tr><td>审核邮箱</td><td><dx:ASPxTextBox ID="auditEmail" runat="server" Text='<%# Eval("auditEmail") %>' /></td></tr>
                </table>
                <a href="javascript:grid.UpdateEdit()">保存</a> <a href="javascript:grid.CancelEdit()">取消</a>
            </EditForm>
        </Templates>
    </dx:ASPxGridView>
    <dx:ASPxPopupMenu ID="ASPxPopupMenu1" runat="server" PopupElementID="grid" AutoPostBack="True" OnItemClick="ASPxPopupMenu1_ItemClick">
        <Items>
            <dx:MenuItem Name="trueGroup" Text="显示分组栏" /><dx:MenuItem Name="falseGroup" Text="隐藏分组栏" />
            <dx:MenuItem Name="trueFilter" Text="显示过滤行" /><dx:MenuItem Name="falseFilter" Text="隐藏过滤行" />
            <dx:MenuItem Name="exportXLS" Text="导出XLS" /><dx:MenuItem Name="exportPDF" Text="导出PDF" />
        </Items>
    </dx:ASPxPopupMenu>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="grid" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" OldValuesParameterFormatString="original_{0}" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, serverName, useName, Password, putEmail, auditEmail FROM emailArg"
        InsertCommand="INSERT INTO emailArg (rowID, serverName, useName, Password, putEmail, auditEmail) VALUES (@rowID, @serverName, @useName, @Password, @putEmail, @auditEmail)"
        UpdateCommand="UPDATE emailArg SET serverName = @serverName, useName = @useName, Password = @Password, putEmail = @putEmail, auditEmail = @auditEmail WHERE rowID = @original_rowID"
        DeleteCommand="DELETE FROM emailArg WHERE rowID = @original_rowID" />
    </form>
</body>
</html>
