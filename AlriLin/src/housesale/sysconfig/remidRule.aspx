<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.remidRule" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>提醒规则</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "add") grid1.AddNewRow();
            if (name == "edit") withSelected(grid1, "rowID", function (id) { openfwin("remidRuleAdd.aspx?opt=e&rowID=" + id); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items><dx:MenuItem Name="add" Text="新增" /><dx:MenuItem Name="edit" Text="修改" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID"
        AutoGenerateColumns="False" OnRowInserting="ASPxGridView1_RowInserting" OnRowUpdating="ASPxGridView1_RowUpdating">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True">
                <EditButton Visible="True" />
                <DeleteButton Visible="True" />
            </dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="ruleCode" Caption="规则代码" />
            <dx:GridViewDataTextColumn FieldName="ruleName" Caption="规则名称" />
            <dx:GridViewDataTextColumn FieldName="ruleFormula" Caption="提醒公式" />
            <dx:GridViewDataTextColumn FieldName="Note" Caption="备注" />
        </Columns>
        <Templates>
            <EditForm>
                <table>
                    <tr><td>规则代码</td><td><dx:ASPxTextBox ID="ruleCode" runat="server" Text='<%# Bind("ruleCode") %>' /></td>
                        <td>规则名称</td><td><dx:ASPxTextBox ID="ruleName" runat="server" Text='<%# Bind("ruleName") %>' /></td></tr>
                    <tr><td>提醒公式</td><td><dx:ASPxTextBox ID="ruleFormula" runat="server" Text='<%# Bind("ruleFormula") %>' /></td>
                        <td>备注</td><td><dx:ASPxTextBox ID="Note" runat="server" Text='<%# Bind("Note") %>' /></td></tr>
                </table>
                <a href="javascript:grid1.UpdateEdit()">保存</a> <a href="javascript:grid1.CancelEdit()">取消</a>
            </EditForm>
        </Templates>
    </dx:ASPxGridView>
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" />
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" OldValuesParameterFormatString="original_{0}" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, ruleCode, ruleName, ruleFormula, Note FROM remidRule ORDER BY ruleCode"
        InsertCommand="INSERT INTO remidRule (rowID, ruleCode, ruleName, ruleFormula, Note) VALUES (NEWID(), @ruleCode, @ruleName, @ruleFormula, @Note)"
        UpdateCommand="UPDATE remidRule SET ruleCode = @ruleCode, ruleName = @ruleName, ruleFormula = @ruleFormula, Note = @Note WHERE rowID = @original_rowID"
        DeleteCommand="DELETE FROM remidRule WHERE rowID = @original_rowID" />
    </form>
</body>
</html>
