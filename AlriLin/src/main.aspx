<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.Main" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>房地产销售管理系统</title>
</head>
<body style="margin:0;background:#dde6f0;font-size:12px">
    <form id="Form1" runat="server">
    <table cellpadding="0" cellspacing="0" style="width:100%;height:95px"><tr>
        <td style="width:1px"><img src="image/logo_l.jpg" alt="" /></td>
        <td style="width:1px"><img src="image/TITLE.jpg" alt="" /></td>
        <td style="background:url(image/logo_m.jpg)">&nbsp;</td>
        <td style="width:1px"><img src="image/logo_r1.jpg" alt="" /></td>
        <td style="white-space:nowrap;padding:0 10px"><%= Session["UserName"] %> | <a href="Default.aspx" target="_top">重新登录</a></td>
    </tr></table>
    </form>
</body>
</html>
