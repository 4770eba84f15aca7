<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.logmanageAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>标志图片</title>
    <script type="text/javascript">
        // the new picture shows at once in the banner frame of main.htm and here (past the browser's cached copy)
        function fresh(doc) {
            var t = "?" + new Date().getTime(), cells = doc.getElementsByTagName("td");
            for (var i = 0; i < doc.images.length; i++) doc.images[i].src = doc.images[i].src.split("?")[0] + t;
            for (var j = 0; j < cells.length; j++)
                if (cells[j].style.backgroundImage) cells[j].style.backgroundImage = cells[j].style.backgroundImage.replace(/\.jpg(\?\d+)?/, ".jpg" + t);
        }
        function replaced() {
            var f = window.top.frames["topFrame"];
            if (f) fresh(f.document);
            fresh(document);
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Image ID="Image1" runat="server" /><br />
    尺寸 <dx:ASPxLabel ID="ASPxLabel1" runat="server" /><br />
    <dx:ASPxUploadControl ID="uploader" ClientInstanceName="uploader" runat="server" OnFileUploadComplete="uploader_FileUploadComplete">
        <ClientSideEvents FileUploadComplete="function(s, e) { replaced(); }" />
    </dx:ASPxUploadControl>
    <input type="button" value="上传" onclick="window.uploader.Upload()" />
    </form>
</body>
</html>
