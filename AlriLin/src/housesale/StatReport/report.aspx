<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.StatReport.report" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
<meta charset="utf-8" />
<title>房屋销控明细表</title>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="HiddenField1" runat="server" />
项目：<dx:ASPxComboBox ID="ASPxCB_projectNo" runat="server" ClientInstanceName="ASPxCB_projectNo" ValueField="projectNo" TextField="projectName" ValueType="System.String" />
楼栋编号：<dx:ASPxTextBox ID="buildNoText" runat="server" ClientInstanceName="buildNoText" />
行数：<asp:TextBox ID="rowText" runat="server" Width="40" />
缩放：<select id="zoom" onchange="document.getElementById('HiddenField1').value = this.value;"><option value="">100%</option><option value="150">150%</option><option value="200">200%</option><option value="75">75%</option></select>
<asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
<dx:ReportToolbar ID="ReportToolbar1" runat="server" ReportViewerID="ReportViewer1" />
<dx:ReportViewer ID="ReportViewer1" runat="server" ClientInstanceName="ReportViewer1" />
</form>
<script type="text/javascript">document.getElementById('zoom').value = document.getElementById('HiddenField1').value;</script>
</body>
</html>
