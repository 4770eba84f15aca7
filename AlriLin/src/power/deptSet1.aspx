<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.deptSet1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>机构设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu2" runat="server">
        <Items><dx:MenuItem Name="add" Text="新增" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { grid1.AddNewRow(); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxTextBox ID="orgCode" runat="server" ClientVisible="False" />
            <dx:ASPxTextBox ID="orgName" runat="server" ClientVisible="False" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="orgCode"
        AutoGenerateColumns="False" OnRowInserting="grid1_RowInserting" OnRowUpdating="grid1_RowUpdating"
        OnHtmlDataCellPrepared="grid1_HtmlDataCellPrepared" OnCustomErrorText="grid1_CustomErrorText">
        <Columns>
            <dx:GridViewCommandColumn>
                <EditButton Visible="True" />
                <DeleteButton Visible="True" />
            </dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="orgCode" Caption="机构代码" />
            <dx:GridViewDataTextColumn FieldName="orgName" Caption="机构名称" />
        </Columns>
        <Templates>
            <EditForm>
                机构代码 <dx:ASPxTextBox ID="orgCode" runat="server" Text='<%# Eval("orgCode") %>' />
                机构名称 <dx:ASPxTextBox ID="orgName" runat="server" Text='<%# Eval("orgName") %>' />
                <a href="javascript:grid1.UpdateEdit()">保存</a> <a href="javascript:grid1.CancelEdit()">取消</a>
            </EditForm>
        </Templates>
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" OldValuesParameterFormatString="original_{0}" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT orgCode, orgName FROM dept ORDER BY orgCode"
        InsertCommand="INSERT INTO dept (orgCode, orgName) VALUES (@orgCode, @orgName)"
        UpdateCommand="UPDATE dept SET orgCode = @orgCode, orgName = @orgName WHERE orgCode = @original_orgCode"
        DeleteCommand="DELETE FROM dept WHERE orgCode = @original_orgCode" />
    </form>
</body>
</html>
