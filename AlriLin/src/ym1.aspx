<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.ym1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title></title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
