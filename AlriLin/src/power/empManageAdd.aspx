<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.power.empManageAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>员工维护</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <dx:ASPxHiddenField ID="ASPxHiddenField1" runat="server" />
    <table>
        <tr><td>姓名</td><td><dx:ASPxTextBox ID="empName" runat="server" /></td>
            <td>所属项目</td><td><dx:ASPxComboBox ID="unitCode" runat="server" DataSourceID="SqlDataSourceeProjectNo" TextField="projectNo" ValueField="projectNo" DropDownStyle="DropDown" /></td>
            <td>性别</td><td><dx:ASPxRadioButtonList ID="sexName" runat="server" RepeatDirection="Horizontal" Value="男">
                <Items><dx:ListEditItem Text="男" Value="男" /><dx:ListEditItem Text="女" Value="女" /></Items></dx:ASPxRadioButtonList></td></tr>
        <tr><td>出生日期</td><td><dx:ASPxDateEdit ID="birthday" runat="server" /></td>
            <td>家庭地址</td><td><dx:ASPxTextBox ID="familyAddress" runat="server" /></td>
            <td>家庭电话</td><td><dx:ASPxTextBox ID="familyTel" runat="server" /></td></tr>
        <tr><td>手机</td><td><dx:ASPxTextBox ID="Mobile" runat="server" /></td>
            <td>邮箱</td><td><dx:ASPxTextBox ID="Email" runat="server" /></td>
            <td>QQ</td><td><dx:ASPxTextBox ID="QQCode" runat="server" /></td></tr>
        <tr><td>特长</td><td><dx:ASPxTextBox ID="specialty" runat="server" /></td>
            <td>爱好</td><td><dx:ASPxTextBox ID="hobby" runat="server" /></td>
            <td>学历</td><td><dx:ASPxTextBox ID="Degree" runat="server" /></td></tr>
        <tr><td>入职日期</td><td><dx:ASPxDateEdit ID="hireDate" runat="server" /></td>
            <td>合同日期</td><td><dx:ASPxDateEdit ID="contractDate" runat="server" /></td>
            <td>转正日期</td><td><dx:ASPxDateEdit ID="afterChange" runat="server" /></td></tr>
        <tr><td>登记人</td><td><dx:ASPxTextBox ID="regPerson" runat="server" ReadOnly="True" /></td>
            <td>登记日期</td><td><dx:ASPxDateEdit ID="regDate" runat="server" /></td></tr>
        <tr><td>备注</td><td colspan="5"><dx:ASPxMemo ID="Note" runat="server" Width="100%" Rows="3" /></td></tr>
    </table>
    <input type="button" value="保存" onclick="cb1.PerformCallback('0')" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="cb1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { saved(e.result); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="SqlDataSourceeProjectNo" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectNo, projectName FROM projectDeatil ORDER BY projectNo" />
    </form>
</body>
</html>
