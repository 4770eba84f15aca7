<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.Left" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>菜单</title>
    <style type="text/css">
        body { margin:0; font-size:12px; background:#eef3f8 }
        .menuClass { background:#3a6ea5; color:#fff; padding:5px 8px; cursor:pointer; margin-top:1px }
        .menuItem { display:block; padding:4px 20px; color:#123; text-decoration:none }
        .menuItem:hover { background:#dde6f0 }
    </style>
    <script type="text/javascript">
        <%= SetMArr() %>
        // menus: a class row ('ClassNo','ClassName','','','sort','') followed by its items ('ID','dmyy','frmName','class','sort','image')
        function buildMenu() {
            var html = "", open = false;
            for (var i = 0; i < menus.length; i++) {
                var m = menus[i];
                if (m[2] == "" && m[3] == "") {
                    if (open) html += "</div>";
                    html += "<div class='menuClass' onclick='toggle(\"c" + m[0] + "\")'>" + m[1] + "</div><div id='c" + m[0] + "'>";
                    open = true;
                } else {
                    html += "<a class='menuItem' href='" + m[2] + "' target='mainFrame'>" + m[1] + "</a>";
                }
            }
            if (open) html += "</div>";
            document.getElementById("menu").innerHTML = html;
        }
        function toggle(id) {
            var d = document.getElementById(id);
            d.style.display = d.style.display == "none" ? "" : "none";
        }
    </script>
</head>
<body onload="buildMenu()">
    <form id="Form1" runat="server">
    <div><%= strWelcome %></div>
    <div id="menu"></div>
    </form>
</body>
</html>
