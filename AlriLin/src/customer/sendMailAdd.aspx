<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.customer.sendMailAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>发送邮件</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
    <script type="text/javascript">
        // the customer picker hands back its choice here: its e-mail joins the recipients
        function pickCustomer(no, name, email) {
            if (email == "") { alert("该客户没有Email！"); return; }
            var t = receivePerson.GetText();
            receivePerson.SetText(t == "" ? email : t + "," + email);
        }
        // attachments are files on the server, sent as a comma-separated list of paths
        function addFile() {
            var path = prompt("附件（服务器上的文件路径）：", "");
            if (!path) return;
            var h = document.getElementById("FilesHidden");
            h.value = h.value == "" ? path : h.value + "," + path;
            document.getElementById("fileList").innerHTML = h.value.split(",").join("<br />");
        }
        function send() {
            if (receivePerson.GetText() == "") { alert("请填写收件人！"); return; }
            cb1.PerformCallback("0");
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <dx:ASPxHiddenField ID="ASPxHiddenField1" runat="server" />
    <asp:HiddenField ID="FilesHidden" runat="server" />
    <table>
        <tr><td>收件人</td><td><dx:ASPxButtonEdit ID="receivePerson" runat="server" Width="400px">
                <Buttons><dx:EditButton Text="..." /></Buttons>
                <ClientSideEvents ButtonClick="function(s, e) { openfwin('../housesale/customer/searchCustomer.aspx', 640, 360); }" />
            </dx:ASPxButtonEdit></td></tr>
        <tr><td>主题</td><td><dx:ASPxTextBox ID="topic" runat="server" Width="400px" /></td></tr>
        <tr><td>内容</td><td><dx:ASPxMemo ID="Contents" runat="server" Width="400px" Rows="8" /></td></tr>
        <tr><td><a href="javascript:addFile()"><dx:ASPxLabel ID="lblSelectImage" runat="server" Text="添加附件" /></a></td>
            <td><asp:Panel ID="Panel1" runat="server"><span id="fileList"></span></asp:Panel></td></tr>
    </table>
    <input type="button" value="发送" onclick="send()" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { alert('邮件已发送！'); }" CallbackError="function(s, e) { alert('发送失败：' + e.message); }" />
    </dx:ASPxCallback>
    </form>
</body>
</html>
