<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.logmanageAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>标志图片</title>
    <script type="text/javascript">
        // the banner frame of main.htm shows the new picture
        function replaced() {
            var top = window.top, f = top.frames["topFrame"];
            if (f) f.location.reload();
            window.location.href = window.location.href;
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
    <input type="button" value="上传" onclick="uploader.Upload()" />
    </form>
</body>
</html>
