<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.bonusFormula" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>提成公式</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items>
            <dx:MenuItem Name="add" Text="新增" />
        </Items>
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
            <dx:GridViewDataTextColumn FieldName="code" Caption="代码" />
            <dx:GridViewDataTextColumn FieldName="codeName" Caption="名称" />
            <dx:GridViewDataTextColumn FieldName="ruleCondition" Caption="条件" />
            <dx:GridViewDataTextColumn FieldName="bonusFormula" Caption="提成公式" />
            <dx:GridViewDataTextColumn FieldName="Note" Caption="备注" />
        </Columns>
        <Templates>
            <EditForm>
                <table>
                    <tr><td>代码</td><td><dx:ASPxTextBox ID="Code" runat="server" Text='<%# Eval("code") %>' /></td>
                        <td>名称</td><td><dx:ASPxTextBox ID="codeName" runat="server" Text='<%# Eval("codeName") %>' /></td></tr>
                    <tr><td>条件</td><td><dx:ASPxTextBox ID="ruleCondition" runat="server" Text='<%# Eval("ruleCondition") %>' /></td>
                        <td>提成公式</td><td><dx:ASPxTextBox ID="bonusFormula" runat="server" Text='<%# Eval("bonusFormula") %>' /></td></tr>
                    <tr><td>备注</td><td colspan="3"><dx:ASPxTextBox ID="Note" runat="server" Width="100%" Text='<%# Eval("Note") %>' /></td></tr>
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
    <asp:LinqDataSource ID="linqDataProjectNo" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="projectDeatil" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" OldValuesParameterFormatString="original_{0}" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, code, codeName, ruleCondition, bonusFormula, Note FROM bonusFormula ORDER BY code"
        InsertCommand="INSERT INTO bonusFormula (rowID, code, codeName, ruleCondition, bonusFormula, Note) VALUES (@rowID, @Code, @codeName, @ruleCondition, @bonusFormula, @Note)"
        UpdateCommand="UPDATE bonusFormula SET code = @Code, codeName = @codeName, ruleCondition = @ruleCondition, bonusFormula = @bonusFormula, Note = @Note WHERE rowID = @original_rowID"
        DeleteCommand="DELETE FROM bonusFormula WHERE rowID = @original_rowID" />
    </form>
</body>
</html>
