<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseBuild.houseCreateGuideBuildAdd" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>楼栋信息</title>
<script type="text/javascript">
function q(n) { var m = new RegExp('[?&]' + n + '=([^&]*)').exec(location.search); return m ? decodeURIComponent(m[1]) : ''; }
function show(r) { document.getElementById("msg").innerHTML = r; }
function init() {
    ASPxHiddenField1.Set('rowID', q('rowID'));
    if (ASPxTB_ProjectNo.GetText() == '') ASPxTB_ProjectNo.SetText(q('projectNo'));
}
function saved(r) {
    if (r == 'f' || r == '') { show('保存失败'); return; }
    ASPxHiddenField1.Set('rowID', r);
    if (uplImage.GetText() != '') uplImage.Upload();
    show('保存成功');
}
</script>
</head>
<body onload="init()">
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){saved(e.result);}" /></dx:ASPxCallback>
<dx:ASPxHiddenField ID="ASPxHiddenField1" runat="server" ClientInstanceName="ASPxHiddenField1" />
<asp:LinqDataSource ID="linqDataProjectNo" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="projectDeatil" />
<asp:LinqDataSource ID="LinqDataToward" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
<asp:LinqDataSource ID="LinqDataUpdateType" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
<table>
<tr><td><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="所属项目" /></td><td><dx:ASPxTextBox ID="ASPxTB_ProjectName" runat="server" ClientInstanceName="ASPxTB_ProjectName" ReadOnly="true" /></td>
    <td>项目编号</td><td><dx:ASPxTextBox ID="ASPxTB_ProjectNo" runat="server" ClientInstanceName="ASPxTB_ProjectNo" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="楼栋编号" /></td><td><dx:ASPxTextBox ID="ASPxTB_buildingNo" runat="server" ClientInstanceName="ASPxTB_buildingNo" ReadOnly="true" /></td>
    <td><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="楼栋名称" /></td><td><dx:ASPxTextBox ID="ASPxTB_buildingName" runat="server" ClientInstanceName="ASPxTB_buildingName" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="楼栋类别" /></td><td><dx:ASPxComboBox ID="ASPxCB_buildingType" runat="server" ClientInstanceName="ASPxCB_buildingType" ValueField="code" TextField="codename" ValueType="System.String" /></td>
    <td><dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="层数" /></td><td><dx:ASPxComboBox ID="ASPxCB_layerCount" runat="server" ClientInstanceName="ASPxCB_layerCount" ValueField="code" TextField="codename" ValueType="System.String" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="房屋类别" /></td><td><dx:ASPxComboBox ID="ASPxCB_houseType" runat="server" ClientInstanceName="ASPxCB_houseType" ValueField="code" TextField="codename" ValueType="System.String" /></td>
    <td><dx:ASPxLabel ID="ASPxLabel8" runat="server" Text="登记人" /></td><td><dx:ASPxTextBox ID="regPerson" runat="server" ClientInstanceName="regPerson" ReadOnly="true" /></td></tr>
<tr><td><dx:ASPxLabel ID="lblSelectImage" runat="server" Text="楼栋图片" /></td><td colspan="3">
<dx:ASPxUploadControl ID="uplImage" runat="server" ClientInstanceName="uplImage" OnFileUploadComplete="uplImage_FileUploadComplete">
<ValidationSettings AllowedFileExtensions=".jpg,.jpeg,.gif,.png" MaxFileSize="4194304" />
<ClientSideEvents FileUploadComplete="function(s,e){if(e.callbackData) previewImage1.SetImageUrl(e.callbackData);}" />
</dx:ASPxUploadControl>
<dx:ASPxLabel ID="lblAllowebMimeType" runat="server" Text="jpg, jpeg, gif, png" /> <dx:ASPxLabel ID="lblMaxFileSize" runat="server" Text="4 MB" /></td></tr>
<tr><td></td><td colspan="3"><dx:ASPxImage ID="previewImage1" runat="server" ClientInstanceName="previewImage1" ImageUrl="~/image/sysimg07.png" /></td></tr>
<tr><td><dx:ASPxLabel ID="ASPxLabel9" runat="server" Text="备注" /></td><td colspan="3"><dx:ASPxMemo ID="ASPxMemo_Note" runat="server" ClientInstanceName="ASPxMemo_Note" Rows="3" /></td></tr>
</table>
<input type="button" value="保存" onclick="ASPxCallback1.PerformCallback('0')" /> <a href="houseCreateGuideBuild.aspx">返回列表</a>
<span id="msg"></span>
</form>
</body>
</html>
