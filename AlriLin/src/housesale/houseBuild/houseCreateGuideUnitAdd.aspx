<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseBuild.houseCreateGuideUnitAdd" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>单元信息</title>
<script type="text/javascript">
function show(r) { document.getElementById("msg").innerHTML = r == 't' ? '保存成功' : '保存失败'; }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){show(e.result);}" /></dx:ASPxCallback>
<dx:ASPxHiddenField ID="ASPxHiddenField1" runat="server" ClientInstanceName="ASPxHiddenField1" />
<table>
<tr><td>单元编号</td><td><dx:ASPxTextBox ID="unitNo" runat="server" ClientInstanceName="unitNo" /></td></tr>
<tr><td>单元名称</td><td><dx:ASPxTextBox ID="unitName" runat="server" ClientInstanceName="unitName" /></td></tr>
<tr><td>户数</td><td><dx:ASPxTextBox ID="roomNum" runat="server" ClientInstanceName="roomNum" /></td></tr>
<tr><td>层数</td><td><dx:ASPxTextBox ID="lineCount" runat="server" ClientInstanceName="lineCount" /></td></tr>
<tr><td>每层户数</td><td><dx:ASPxTextBox ID="columnCount" runat="server" ClientInstanceName="columnCount" /></td></tr>
<tr><td>备注</td><td><dx:ASPxMemo ID="Note" runat="server" ClientInstanceName="Note" Rows="3" /></td></tr>
</table>
<input type="button" value="保存" onclick="ASPxCallback1.PerformCallback('0')" /> <a href="houseCreateGuideUnit.aspx">返回单元列表</a>
<span id="msg"></span>
</form>
</body>
</html>
