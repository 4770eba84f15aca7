<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.customer.searchCustomer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>选择客户</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        // hands the chosen customer (number, name, e-mail) to the page that opened this picker (opened from the menu,
        // it is a plain customer query)
        function choose() {
            if (!window.parent.pickCustomer) return;
            withSelected(grid1, "customerNo", function (no) {
                document.getElementById("myhidden").value = no;
                grid1.GetSelectedFieldValues("customerName", function (n) {
                    document.getElementById("customerNameHidden").value = n[n.length - 1];
                    grid1.GetSelectedFieldValues("Email", function (m) {
                        window.parent.pickCustomer(no, n[n.length - 1], m[m.length - 1] || "");
                        window.parent.closefwin(0);
                    });
                });
            });
        }
        function menuClick(name) {
            if (name == "query") document.forms[0].submit();
            if (name == "ok") choose();
            if (name == "close" && window.parent.closefwin) window.parent.closefwin(0);
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="myhidden" runat="server" />
    <asp:HiddenField ID="customerNameHidden" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items><dx:MenuItem Name="query" Text="查询" /><dx:MenuItem Name="ok" Text="确定" /><dx:MenuItem Name="close" Text="关闭" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <table><tr>
        <td><asp:Label ID="Label4" runat="server" Text="项目" /></td>
        <td><dx:ASPxComboBox ID="projectNoComo" runat="server" DataSourceID="linqDataProjectNo" TextField="projectName" ValueField="projectNo" ValueType="System.String" /></td>
        <td><asp:Label ID="Label2" runat="server" Text="身份证号" /></td><td><dx:ASPxTextBox ID="tx_cardID" runat="server" /></td>
        <td><asp:Label ID="Label3" runat="server" Text="手机" /></td><td><dx:ASPxTextBox ID="tx_mobileTel" runat="server" /></td>
        <td><asp:Label ID="Label1" runat="server" Text="客户姓名" /></td><td><dx:ASPxTextBox ID="tx_customerName" runat="server" /></td>
    </tr></table>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="rowID" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="customerNo" Caption="客户编号" />
            <dx:GridViewDataTextColumn FieldName="customerName" Caption="客户姓名" />
            <dx:GridViewDataTextColumn FieldName="cardID" Caption="身份证号" />
            <dx:GridViewDataTextColumn FieldName="mobileTel" Caption="手机" />
            <dx:GridViewDataTextColumn FieldName="Email" Caption="Email" />
        </Columns>
    </dx:ASPxGridView>
    </ContentTemplate></asp:UpdatePanel>
    <asp:SqlDataSource ID="linqDataProjectNo" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT '%' AS projectNo, '全部' AS projectName UNION ALL SELECT projectNo, projectName FROM projectDeatil WHERE projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID))">
        <SelectParameters><asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" DefaultValue="0" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT rowID, customerNo, customerName, cardID, mobileTel, Email FROM costumerDetail WHERE projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID)) AND projectNo LIKE @projectNo AND ISNULL(cardID, '') LIKE '%' + @cardID + '%' AND ISNULL(mobileTel, '') LIKE '%' + @mobileTel + '%' AND ISNULL(customerName, '') LIKE '%' + @customerName + '%' ORDER BY customerNo">
        <SelectParameters>
            <asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" DefaultValue="0" />
            <asp:ControlParameter Name="projectNo" ControlID="projectNoComo" PropertyName="Value" Type="String" DefaultValue="%" />
            <asp:ControlParameter Name="cardID" ControlID="tx_cardID" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="mobileTel" ControlID="tx_mobileTel" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
            <asp:ControlParameter Name="customerName" ControlID="tx_customerName" PropertyName="Text" Type="String" ConvertEmptyStringToNull="False" DefaultValue="" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
