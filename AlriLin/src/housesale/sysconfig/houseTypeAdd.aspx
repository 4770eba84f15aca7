<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.houseTypeAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>户型维护</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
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
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxHiddenField ID="ASPxHiddenField1" ClientInstanceName="ASPxHiddenField1" runat="server" />
    <table>
        <tr><td>项目</td><td><dx:ASPxComboBox ID="projectNoComo" runat="server" DataSourceID="linqDataProjectNo" TextField="projectName" ValueField="projectNo" DropDownStyle="DropDown" /></td>
            <td>户型代码</td><td><dx:ASPxTextBox ID="holdsNo" runat="server" /></td>
            <td>户型名称</td><td><dx:ASPxTextBox ID="holdsName" runat="server" /></td></tr>
        <tr><td>建筑面积</td><td><dx:ASPxTextBox ID="buildArea" runat="server" /></td>
            <td>预测建筑面积</td><td><dx:ASPxTextBox ID="estBuildArea" runat="server" /></td>
            <td>预测套内面积</td><td><dx:ASPxTextBox ID="estSetArea" runat="server" /></td></tr>
        <tr><td>预测销售面积</td><td><dx:ASPxTextBox ID="estSaleArea" runat="server" /></td>
            <td>销售面积</td><td><dx:ASPxTextBox ID="saleArea" runat="server" /></td>
            <td>套内面积</td><td><dx:ASPxTextBox ID="setArea" runat="server" /></td></tr>
        <tr><td>公摊面积</td><td><dx:ASPxTextBox ID="publicArea" runat="server" /></td>
            <td>阳台面积</td><td><dx:ASPxTextBox ID="balconyArea" runat="server" /></td>
            <td>朝向</td><td><dx:ASPxComboBox ID="toward" runat="server" DataSourceID="LinqDataToward" TextField="codename" ValueField="code" DropDownStyle="DropDown" /></td></tr>
        <tr><td>层高</td><td><dx:ASPxTextBox ID="layerHight" runat="server" /></td>
            <td>户型类别</td><td><dx:ASPxComboBox ID="updateType" runat="server" DataSourceID="LinqDataUpdateType" TextField="codename" ValueField="code" DropDownStyle="DropDown" /></td>
            <td>登记人</td><td><dx:ASPxTextBox ID="regPerson" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>登记日期</td><td><dx:ASPxDateEdit ID="regDate" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>备注</td><td colspan="5"><dx:ASPxMemo ID="Note" runat="server" Width="100%" Rows="3" /></td></tr>
        <tr><td><dx:ASPxLabel ID="lblSelectImage" runat="server" Text="户型图" /></td>
            <td colspan="3"><dx:ASPxUploadControl ID="uplImage" ClientInstanceName="uplImage" runat="server" OnFileUploadComplete="uplImage_FileUploadComplete">
                    <ClientSideEvents FileUploadComplete="function(s, e) { if (!e.isValid) { alert(e.errorText); return; } previewImage1.SetImageUrl(e.callbackData); window.parent.closefwin(1); }" />
                </dx:ASPxUploadControl>
                <dx:ASPxLabel ID="lblAllowebMimeType" runat="server" Text="允许的图片类型：jpg、gif、png" />
                <dx:ASPxLabel ID="lblMaxFileSize" runat="server" Text="最大 4MB" /></td>
            <td colspan="2"><dx:ASPxImage ID="previewImage1" ClientInstanceName="previewImage1" runat="server" Height="120px" ImageUrl="~/image/sysimg07.png" /></td></tr>
    </table>
    <input type="button" value="保存" onclick="ASPxCallback1.PerformCallback('0')" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="ASPxCallback1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { afterSave(e.result); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="linqDataProjectNo" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectNo, projectName FROM projectDeatil ORDER BY projectNo" />
    <asp:SqlDataSource ID="LinqDataToward" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" DefaultValue="朝向" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataUpdateType" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" DefaultValue="房屋类别" /></SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
