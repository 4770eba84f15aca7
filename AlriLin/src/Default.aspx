<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.Default" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>房地产销售管理系统 - 登录</title>
</head>
<body style="font-size:12px;background:#eef3f8">
    <form id="Form1" runat="server">
    <table style="margin:120px auto;border:1px solid #9ab;background:#fff;padding:20px">
        <tr><th colspan="2" style="font-size:16px;padding-bottom:12px">房地产销售管理系统</th></tr>
        <tr><td>用户名：</td><td><input id="txtUsername" type="text" maxlength="30" runat="server" /></td></tr>
        <tr><td>密　码：</td><td><input id="txtPass" type="password" maxlength="30" runat="server" /></td></tr>
        <tr><td></td><td><asp:ImageButton ID="btnLogin" runat="server" ImageUrl="~/image/login.gif" AlternateText="登录" /></td></tr>
        <tr><td colspan="2"><asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></td></tr>
    </table>
    </form>
</body>
</html>
