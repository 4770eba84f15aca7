<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.noticeAdd1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>公告维护</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
    <script type="text/javascript">
        function afterSave(result) {
            if (result == "f" || result == "") { alert("保存失败！"); return; }
            ASPxHiddenField1.Set("rowID", result);
            if (uplImage.GetText() != "") uplImage.Upload();
            else window.parent.closefwin(1);
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <dx:ASPxHiddenField ID="ASPxHiddenField1" ClientInstanceName="ASPxHiddenField1" runat="server" />
    <table>
        <tr><td>标题</td><td colspan="3"><dx:ASPxTextBox ID="Title" runat="server" Width="100%" /></td></tr>
        <tr><td>开始日期</td><td><dx:ASPxDateEdit ID="StartDate" runat="server" /></td>
            <td>结束日期</td><td><dx:ASPxDateEdit ID="EndDate" runat="server" /></td></tr>
        <tr><td>发布人</td><td><dx:ASPxTextBox ID="OperatorName" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>内容</td><td colspan="3"><dx:ASPxMemo ID="Contents" runat="server" Width="100%" Rows="6" /></td></tr>
        <tr><td><dx:ASPxLabel ID="lblSelectImage" runat="server" Text="附件" /></td>
            <td colspan="3"><dx:ASPxUploadControl ID="uplImage" ClientInstanceName="uplImage" runat="server" OnFileUploadComplete="uplImage_FileUploadComplete">
                    <ClientSideEvents FileUploadComplete="function(s, e) { window.parent.closefwin(1); }" />
                </dx:ASPxUploadControl>
                <dx:ASPxLabel ID="lblAllowebMimeType" runat="server" Text="任意类型文件" />
                <dx:ASPxLabel ID="lblMaxFileSize" runat="server" Text="最大 4MB" /></td></tr>
    </table>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" DataSourceID="LinqDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False"
        OnRowDeleting="ASPxGridView1_RowDeleting" Caption="已上传附件">
        <Columns>
            <dx:GridViewCommandColumn><DeleteButton Visible="True" /></dx:GridViewCommandColumn>
            <dx:GridViewDataTextColumn FieldName="logoOldName" Caption="文件">
                <DataItemTemplate><a href='..<%# Eval("logoRelativePath") %><%# Eval("logoNewName") %>' target="_blank"><%# Eval("logoOldName") %></a></DataItemTemplate>
            </dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="logoFileType" Caption="类型" />
            <dx:GridViewDataTextColumn FieldName="logoFileSize" Caption="大小（字节）" />
        </Columns>
    </dx:ASPxGridView>
    <asp:Panel ID="Panel1" runat="server">
        <input type="button" value="保存" onclick="ASPxCallback1.PerformCallback('0')" />
        <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    </asp:Panel>
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="ASPxCallback1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { afterSave(e.result); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="LinqDataSource1" runat="server" OldValuesParameterFormatString="original_{0}" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, logoOldName, logoNewName, logoRelativePath, logoFileType, logoFileSize FROM uploadFileImage WHERE YWrowID = @YWrowID"
        DeleteCommand="DELETE FROM uploadFileImage WHERE rowID = @original_rowID">
        <SelectParameters>
            <asp:QueryStringParameter Name="YWrowID" QueryStringField="rowID" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
