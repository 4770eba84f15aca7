<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.empManage1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>员工管理</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
    <script type="text/javascript">
        function menuClick(name) {
            if (name == "query") grid1.Refresh();
            if (name == "add") openfwin("empManageAdd.aspx?opt=a", 760, 460);
            if (name == "edit") withSelected(grid1, "rowID", function (id) { openfwin("empManageAdd.aspx?opt=e&rowID=" + id, 760, 460); });
            if (name == "del") withSelected(grid1, "rowID", function (id) { if (confirm("确定删除该员工？")) cb1.PerformCallback(id); });
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu2" runat="server">
        <Items>
            <dx:MenuItem Name="query" Text="查询" /><dx:MenuItem Name="add" Text="新增" />
            <dx:MenuItem Name="edit" Text="修改" /><dx:MenuItem Name="del" Text="删除" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>姓名 <dx:ASPxTextBox ID="empName1" runat="server" /></ContentTemplate>
    </asp:UpdatePanel>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSourceempManage" KeyFieldName="rowID"
        AutoGenerateColumns="False" OnRowInserting="grid1_RowInserting" OnRowUpdating="grid1_RowUpdating"
        OnHtmlDataCellPrepared="grid1_HtmlDataCellPrepared" OnCustomErrorText="grid1_CustomErrorText">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True">
                <EditButton Visible="True" />
            </dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="empNO" Caption="工号" />
            <dx:GridViewDataTextColumn FieldName="empName" Caption="姓名" />
            <dx:GridViewDataTextColumn FieldName="unitCode" Caption="所属项目" />
            <dx:GridViewDataTextColumn FieldName="sexName" Caption="性别" />
            <dx:GridViewDataTextColumn FieldName="Mobile" Caption="手机" />
            <dx:GridViewDataTextColumn FieldName="Email" Caption="邮箱" />
            <dx:GridViewDataTextColumn FieldName="hireDate" Caption="入职日期" />
            <dx:GridViewDataTextColumn FieldName="bonusFormula" Caption="提成公式" />
        </Columns>
        <Templates>
            <EditForm>
                <table>
                    <tr><td>姓名</td><td><dx:ASPxTextBox ID="empName" runat="server" Text='<%# Eval("empName") %>' /></td>
                        <td>所属项目</td><td><dx:ASPxComboBox ID="unitCode" runat="server" DataSourceID="SqlDataSourceeProjectNo" TextField="projectName" ValueField="projectNo" Value='<%# Eval("unitCode") %>' /></td>
                        <td>性别</td><td><dx:ASPxRadioButtonList ID="sexName" runat="server" RepeatDirection="Horizontal" Value='<%# Eval("sexName") %>'>
                            <Items><dx:ListEditItem Text="男" Value="男" /><dx:ListEditItem Text="女" Value="女" /></Items></dx:ASPxRadioButtonList></td></tr>
                    <tr><td>出生日期</td><td><dx:ASPxDateEdit ID="birthday" runat="server" Text='<%# Eval("birthday") %>' /></td>
                        <td>家庭地址</td><td><dx:ASPxTextBox ID="familyAddress" runat="server" Text='<%# Eval("familyAddress") %>' /></td>
                        <td>家庭电话</td><td><dx:ASPxTextBox ID="familyTel" runat="server" Text='<%# Eval("familyTel") %>' /></td></tr>
                    <tr><td>手机</td><td><dx:ASPxTextBox ID="Mobile" runat="server" Text='<%# Eval("Mobile") %>' /></td>
                        <td>邮箱</td><td><dx:ASPxTextBox ID="Email" runat="server" Text='<%# Eval("Email") %>' /></td>
                        <td>QQ</td><td><dx:ASPxTextBox ID="QQCode" runat="server" Text='<%# Eval("QQCode") %>' /></td></tr>
                    <tr><td>特长</td><td><dx:ASPxTextBox ID="specialty" runat="server" Text='<%# Eval("specialty") %>' /></td>
                        <td>爱好</td><td><dx:ASPxTextBox ID="hobby" runat="server" Text='<%# Eval("hobby") %>' /></td>
                        <td>学历</td><td><dx:ASPxTextBox ID="Degree" runat="server" Text='<%# Eval("Degree") %>' /></td></tr>
                    <tr><td>入职日期</td><td><dx:ASPxDateEdit ID="hireDate" runat="server" Text='<%# Eval("hireDate") %>' /></td>
                        <td>合同日期</td><td><dx:ASPxDateEdit ID="contractDate" runat="server" Text='<%# Eval("contractDate") %>' /></td>
                        <td>转正日期</td><td><dx:ASPxDateEdit ID="afterChange" runat="server" Text='<%# Eval("afterChange") %>' /></td></tr>
                    <tr><td>状态</td><td><dx:ASPxTextBox ID="state" runat="server" /></td>
                        <td>提成公式</td><td><dx:ASPxComboBox ID="bonusFormula" runat="server" DataSourceID="bonusFormulas" TextField="codeName" ValueField="code" Value='<%# Bind("bonusFormula") %>' />
                            <asp:SqlDataSource ID="bonusFormulas" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>" SelectCommand="SELECT code, codeName FROM bonusFormula ORDER BY code" /></td>
                        <td>登记人</td><td><dx:ASPxTextBox ID="regPerson" runat="server" Text='<%# Eval("regPerson") %>' /></td></tr>
                    <tr><td>登记日期</td><td><dx:ASPxDateEdit ID="regDate" runat="server" Value='<%# Eval("regDate") %>' /></td>
                        <td>备注</td><td colspan="3"><dx:ASPxMemo ID="Note" runat="server" Width="100%" Text='<%# Eval("Note") %>' /></td></tr>
                </table>
                <a href="javascript:grid1.UpdateEdit()">保存</a> <a href="javascript:grid1.CancelEdit()">取消</a>
            </EditForm>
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
        <ClientSideEvents CallbackComplete="function(s, e) { grid1.Refresh(); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="SqlDataSourceeProjectNo" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectNo, projectName FROM projectDeatil ORDER BY projectNo" />
    <asp:SqlDataSource ID="SqlDataSourceempManage" runat="server" OldValuesParameterFormatString="original_{0}" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, unitCode, empNO, empName, sexName, birthday, familyAddress, familyTel, Mobile, Email, QQCode, specialty, hobby, Degree, hireDate, contractDate, afterChange, bonusFormula, Note, regPerson, regDate FROM empManage WHERE (@empName = '' OR CHARINDEX(@empName, empName) > 0) ORDER BY empNO"
        InsertCommand="INSERT INTO empManage (rowID, unitCode, empName, sexName, birthday, familyAddress, familyTel, Mobile, Email, QQCode, specialty, hobby, Degree, hireDate, contractDate, afterChange, bonusFormula, Note, regPerson, regDate) VALUES (@rowID, @unitCode, @empName, @sexName, @birthday, @familyAddress, @familyTel, @Mobile, @Email, @QQCode, @specialty, @hobby, @Degree, @hireDate, @contractDate, @afterChange, @bonusFormula, @Note, @regPerson, @regDate)"
        UpdateCommand="UPDATE empManage SET unitCode = @unitCode, empName = @empName, sexName = @sexName, birthday = @birthday, familyAddress = @familyAddress, familyTel = @familyTel, Mobile = @Mobile, Email = @Email, QQCode = @QQCode, specialty = @specialty, hobby = @hobby, Degree = @Degree, hireDate = @hireDate, contractDate = @contractDate, afterChange = @afterChange, bonusFormula = @bonusFormula, Note = @Note, regPerson = @regPerson, regDate = @regDate WHERE rowID = @original_rowID">
        <SelectParameters>
            <asp:ControlParameter Name="empName" ControlID="empName1" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" />
        </SelectParameters>
        <InsertParameters><asp:Parameter Name="bonusFormula" Type="String" /></InsertParameters>
        <UpdateParameters><asp:Parameter Name="bonusFormula" Type="String" /></UpdateParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
