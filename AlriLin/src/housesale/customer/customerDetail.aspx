<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.customer.customerDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>客户详情</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="myhidden" runat="server" />
    <table>
        <tr><td>客户姓名</td><td><dx:ASPxTextBox ID="ASPxTxtB_customerName" runat="server" ReadOnly="True" /></td><td>身份证号</td><td><dx:ASPxTextBox ID="ASPxTxtB_cardID" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>年龄</td><td><dx:ASPxTextBox ID="ASPxTextBox_Age" runat="server" ReadOnly="True" /></td><td>性别</td><td><dx:ASPxComboBox ID="ASPxCB_sexName" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td></tr>
        <tr><td>QQ</td><td><dx:ASPxTextBox ID="ASPxTxtB_QQ" runat="server" ReadOnly="True" /></td><td>婚否</td><td><dx:ASPxCheckBox ID="ASPxChkB_marriageFlag" runat="server" ReadOnly="True" Text="已婚" /></td></tr>
        <tr><td>手机</td><td><dx:ASPxTextBox ID="ASPxTxtB_mobileTel" runat="server" ReadOnly="True" /></td><td>Email</td><td><dx:ASPxTextBox ID="ASPxTxtB_Email" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>办公电话</td><td><dx:ASPxTextBox ID="ASPxTxtB_workTel" runat="server" ReadOnly="True" /></td><td>传真</td><td><dx:ASPxTextBox ID="tx_faxTel" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>网址</td><td><dx:ASPxTextBox ID="tx_WBAddress" runat="server" ReadOnly="True" /></td><td>工作单位</td><td><dx:ASPxTextBox ID="tx_workUnit" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>学历</td><td><dx:ASPxComboBox ID="ASPxCmB_degreeName" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td><td>家庭收入</td><td><dx:ASPxComboBox ID="ASPxCmB_famliyIn" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td></tr>
        <tr><td>置业顾问</td><td><dx:ASPxComboBox ID="cm_salePerson" runat="server" ReadOnly="True" DropDownStyle="DropDown" TextField="empName" ValueField="empName" ValueType="System.String" /></td><td>职业</td><td><dx:ASPxComboBox ID="ASPxCmB_jobName" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td></tr>
        <tr><td>职务</td><td><dx:ASPxTextBox ID="tx_postName" runat="server" ReadOnly="True" /></td><td>配偶姓名</td><td><dx:ASPxTextBox ID="tx_spouseName" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>子女姓名</td><td><dx:ASPxTextBox ID="tx_childrenName" runat="server" ReadOnly="True" /></td><td>爱好</td><td><dx:ASPxTextBox ID="tx_selfLike" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>客户类型</td><td><dx:ASPxComboBox ID="ASPxCmB_customerType" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td><td>客户来源</td><td><dx:ASPxComboBox ID="ASPxCmB_customerSource" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td></tr>
        <tr><td>邮编</td><td><dx:ASPxTextBox ID="ASPxTxtB_zipCode" runat="server" ReadOnly="True" /></td><td>通讯地址</td><td><dx:ASPxTextBox ID="ASPxTxtB_newsAddress" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>来电日期</td><td><dx:ASPxDateEdit ID="dt_callDate" runat="server" ReadOnly="True" /></td><td>来电记录</td><td><dx:ASPxTextBox ID="tx_callNote" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>来访日期</td><td><dx:ASPxDateEdit ID="dt_visitDate" runat="server" ReadOnly="True" /></td><td>来访记录</td><td><dx:ASPxTextBox ID="tx_visitNote" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>户型需求</td><td colspan="3"><dx:ASPxCheckBox ID="ck_holdDemand1" runat="server" ReadOnly="True" Text="不确定" /> <dx:ASPxCheckBox ID="ck_holdDemand2" runat="server" ReadOnly="True" Text="二室一厅" /> <dx:ASPxCheckBox ID="ck_holdDemand3" runat="server" ReadOnly="True" Text="三室一厅" /> <dx:ASPxCheckBox ID="ck_holdDemand4" runat="server" ReadOnly="True" Text="三室二厅" /> <dx:ASPxCheckBox ID="ck_holdDemand5" runat="server" ReadOnly="True" Text="四室二厅" /></td></tr>
        <tr><td>抗性分析</td><td colspan="3"><dx:ASPxCheckBox ID="ck_resisAnal1" runat="server" ReadOnly="True" Text="不确定" /> <dx:ASPxCheckBox ID="ck_resisAnal2" runat="server" ReadOnly="True" Text="价格偏高" /> <dx:ASPxCheckBox ID="ck_resisAnal3" runat="server" ReadOnly="True" Text="户型不合适" /> <dx:ASPxCheckBox ID="ck_resisAnal4" runat="server" ReadOnly="True" Text="竞争影响" /> <dx:ASPxCheckBox ID="ck_resisAnal5" runat="server" ReadOnly="True" Text="犹豫观望" /> <dx:ASPxCheckBox ID="ck_resisAnal6" runat="server" ReadOnly="True" Text="其它原因" /></td></tr>
        <tr><td>地段满意度</td><td><dx:ASPxComboBox ID="cb_siteSatisfied" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td><td>户型满意度</td><td><dx:ASPxComboBox ID="cb_holdSatisfied" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td></tr>
        <tr><td>价格满意度</td><td><dx:ASPxComboBox ID="cb_priceSatisfied" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td><td>环境满意度</td><td><dx:ASPxComboBox ID="cb_enviSatosfied" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td></tr>
        <tr><td>需求程度</td><td><dx:ASPxComboBox ID="cb_demandLevel" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td><td>接受价格</td><td><dx:ASPxComboBox ID="cb_acceptPrice" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td></tr>
        <tr><td>购买原因</td><td><dx:ASPxComboBox ID="cb_saleReason" runat="server" ReadOnly="True" DropDownStyle="DropDown" ValueType="System.String" /></td><td>回访</td><td><dx:ASPxCheckBox ID="ck_returnFlag" runat="server" ReadOnly="True" Text="需回访" /></td></tr>
        <tr><td>VIP编号</td><td><dx:ASPxTextBox ID="tx_VIPCode" runat="server" ReadOnly="True" /></td><td>VIP日期</td><td><dx:ASPxTextBox ID="tx_VIPDate" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>备注</td><td colspan="3"><dx:ASPxMemo ID="Memo_Note" runat="server" ReadOnly="True" Width="100%" Rows="3" /></td></tr>
    </table>
    <input type="button" value="关闭" onclick="window.parent.closefwin(0)" />
    </form>
</body>
</html>
