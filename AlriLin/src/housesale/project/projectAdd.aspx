<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.project.projectAdd" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
<meta charset="utf-8" />
<title>销售项目</title>
<script type="text/javascript">
function q(n) { var m = new RegExp('[?&]' + n + '=([^&]*)').exec(location.search); return m ? decodeURIComponent(m[1]) : ''; }
function show(r) { document.getElementById("msg").innerHTML = r; }
function save() { ASPxCallback1.PerformCallback('0'); }
function saved(r) {
    if (r == 'f' || r == '超注册限制' || r == '') { show(r == '' ? '保存失败' : r); return; }
    ASPxHiddenField1.Set('rowID', r);
    if (uplImage.GetText() != '') uplImage.Upload();
    show('保存成功');
}
</script>
</head>
<body onload="ASPxHiddenField1.Set('rowID', q('rowID'))">
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){saved(e.result);}" /></dx:ASPxCallback>
<dx:ASPxHiddenField ID="ASPxHiddenField1" runat="server" ClientInstanceName="ASPxHiddenField1" />
<table>
<tr><td>项目名称</td><td><dx:ASPxTextBox ID="ASPxTextBox_projectName" runat="server" ClientInstanceName="ASPxTextBox_projectName" /></td></tr>
<tr><td>项目地址</td><td><dx:ASPxTextBox ID="ASPxTextBox_regionAddress" runat="server" ClientInstanceName="ASPxTextBox_regionAddress" /></td></tr>
<tr><td>售楼地址</td><td><dx:ASPxTextBox ID="ASPxTextBox_saleAddress" runat="server" ClientInstanceName="ASPxTextBox_saleAddress" /></td></tr>
<tr><td>售楼电话</td><td><dx:ASPxTextBox ID="ASPxTextBox_saleTel" runat="server" ClientInstanceName="ASPxTextBox_saleTel" /></td></tr>
<tr><td>打印地址</td><td><dx:ASPxTextBox ID="ASPxTextBox_printAddress" runat="server" ClientInstanceName="ASPxTextBox_printAddress" /></td></tr>
<tr><td>打印电话</td><td><dx:ASPxTextBox ID="ASPxTextBox_printTel" runat="server" ClientInstanceName="ASPxTextBox_printTel" /></td></tr>
<tr><td>开盘日期</td><td><dx:ASPxDateEdit ID="ASPxDate_projectDate" runat="server" ClientInstanceName="ASPxDate_projectDate" /></td></tr>
<tr><td>销售日期</td><td><dx:ASPxDateEdit ID="ASPxDate_saleDate" runat="server" ClientInstanceName="ASPxDate_saleDate" /></td></tr>
<tr><td>网址</td><td><dx:ASPxTextBox ID="ASPxTextBox_projectURL" runat="server" ClientInstanceName="ASPxTextBox_projectURL" /></td></tr>
<tr><td>登记人</td><td><dx:ASPxTextBox ID="regPerson" runat="server" ClientInstanceName="regPerson" ReadOnly="true" /></td></tr>
<tr><td>登记日期</td><td><dx:ASPxDateEdit ID="regDate" runat="server" ClientInstanceName="regDate" ReadOnly="true" /></td></tr>
<tr><td><dx:ASPxLabel ID="lblSelectImage" runat="server" Text="项目标志" /></td><td>
<dx:ASPxUploadControl ID="uplImage" runat="server" ClientInstanceName="uplImage" OnFileUploadComplete="uplImage_FileUploadComplete">
<ValidationSettings AllowedFileExtensions=".jpg,.jpeg,.gif,.png" MaxFileSize="4194304" />
<ClientSideEvents FileUploadComplete="function(s,e){if(e.callbackData) previewImage1.SetImageUrl(e.callbackData);}" />
</dx:ASPxUploadControl>
<dx:ASPxLabel ID="lblAllowebMimeType" runat="server" Text="jpg, jpeg, gif, png" />
<dx:ASPxLabel ID="lblMaxFileSize" runat="server" Text="4 MB" /></td></tr>
<tr><td></td><td><dx:ASPxImage ID="previewImage1" runat="server" ClientInstanceName="previewImage1" ImageUrl="~/image/sysimg07.png" /></td></tr>
<tr><td>备注</td><td><dx:ASPxMemo ID="ASPxMemo1_Note" runat="server" ClientInstanceName="ASPxMemo1_Note" Rows="3" /></td></tr>
</table>
<input type="button" value="保存" onclick="save()" /> <a href="projectList.aspx">返回列表</a>
<span id="msg"></span>
</form>
</body>
</html>
