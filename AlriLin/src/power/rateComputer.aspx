<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.rateComputer" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>贷款计算器</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu2" runat="server">
        <Items><dx:MenuItem Name="compute" Text="计算" /></Items>
        <ClientSideEvents ItemClick="function(s, e) { grid1.GotoPage(0); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table>
        <tr><td>贷款总额（元）</td><td><dx:ASPxTextBox ID="dkze" runat="server" /></td>
            <td>年利率（%）</td><td><dx:ASPxTextBox ID="dknll" runat="server" /></td>
            <td>贷款年限</td><td><dx:ASPxTextBox ID="dknx" runat="server" /></td>
            <td>还款方式</td><td><dx:ASPxComboBox ID="dklb" runat="server" Value="1">
                <Items><dx:ListEditItem Text="等额本息" Value="1" /><dx:ListEditItem Text="等额本金" Value="2" /></Items></dx:ASPxComboBox></td></tr>
    </table>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" DataSourceID="SqlDataSource1" KeyFieldName="period" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="period" Caption="期数" />
            <dx:GridViewDataTextColumn FieldName="payment" Caption="月还款额" />
            <dx:GridViewDataTextColumn FieldName="principal" Caption="本金" />
            <dx:GridViewDataTextColumn FieldName="interest" Caption="利息" />
            <dx:GridViewDataTextColumn FieldName="balance" Caption="剩余本金" />
        </Columns>
        <SettingsPager PageSize="12" />
    </dx:ASPxGridView>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT period, payment, principal, interest, balance FROM dbo.fn_loanSchedule(@total, @rate, @years, @kind) ORDER BY period">
        <SelectParameters>
            <asp:ControlParameter Name="total" ControlID="dkze" PropertyName="Text" Type="Double" />
            <asp:ControlParameter Name="rate" ControlID="dknll" PropertyName="Text" Type="Double" />
            <asp:ControlParameter Name="years" ControlID="dknx" PropertyName="Text" Type="Int32" />
            <asp:ControlParameter Name="kind" ControlID="dklb" PropertyName="Value" Type="Int32" />
        </SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
