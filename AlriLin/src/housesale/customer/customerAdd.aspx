<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.customer.customerAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>客户信息</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="myhidden" runat="server" />
    <table>
        <tr><td>项目</td><td><dx:ASPxComboBox ID="projectNoComo" runat="server" DataSourceID="linqDataProjectNo" TextField="projectName" ValueField="projectNo" ValueType="System.String" /></td><td>客户姓名</td><td><dx:ASPxTextBox ID="ASPxTxtB_customerName" runat="server" /></td></tr>
        <tr><td>身份证号</td><td><dx:ASPxTextBox ID="ASPxTxtB_cardID" runat="server"><ClientSideEvents LostFocus="function(s, e) { cb3.PerformCallback(s.GetText()); }" /></dx:ASPxTextBox></td><td>年龄</td><td><dx:ASPxTextBox ID="ASPxTextBox_Age" runat="server" /></td></tr>
        <tr><td>性别</td><td><dx:ASPxComboBox ID="sexName" runat="server" DataSourceID="LinqDataSource1" TextField="codename" ValueField="codename" ValueType="System.String" /></td><td>婚否</td><td><dx:ASPxCheckBox ID="ASPxChkB_marriageFlag" runat="server" Text="已婚" /></td></tr>
        <tr><td>QQ</td><td><dx:ASPxTextBox ID="ASPxTxtB_QQ" runat="server" /></td><td>手机</td><td><dx:ASPxTextBox ID="ASPxTxtB_mobileTel" runat="server" /></td></tr>
        <tr><td>Email</td><td><dx:ASPxTextBox ID="ASPxTxtB_Email" runat="server" /></td><td>办公电话</td><td><dx:ASPxTextBox ID="ASPxTxtB_workTel" runat="server" /></td></tr>
        <tr><td>传真</td><td><dx:ASPxTextBox ID="tx_faxTel" runat="server" /></td><td>工作单位</td><td><dx:ASPxTextBox ID="tx_workUnit" runat="server" /></td></tr>
        <tr><td>学历</td><td><dx:ASPxComboBox ID="ASPxCmB_degreeName" runat="server" DataSourceID="LinqDataSource2" TextField="codename" ValueField="codename" ValueType="System.String" /></td><td>家庭收入</td><td><dx:ASPxComboBox ID="ASPxCmB_famliyIn" runat="server" DataSourceID="LinqDataSource3" TextField="codename" ValueField="codename" ValueType="System.String" /></td></tr>
        <tr><td>置业顾问</td><td><dx:ASPxComboBox ID="cm_salePerson" runat="server" TextField="empName" ValueField="empName" ValueType="System.String" /></td><td>职业</td><td><dx:ASPxComboBox ID="ASPxCmB_jobName" runat="server" DataSourceID="LinqDataSource4" TextField="codename" ValueField="codename" ValueType="System.String" /></td></tr>
        <tr><td>职务</td><td><dx:ASPxTextBox ID="tx_postName" runat="server" /></td><td>配偶姓名</td><td><dx:ASPxTextBox ID="tx_spouseName" runat="server" /></td></tr>
        <tr><td>子女姓名</td><td><dx:ASPxTextBox ID="tx_childrenName" runat="server" /></td><td>爱好</td><td><dx:ASPxTextBox ID="tx_selfLike" runat="server" /></td></tr>
        <tr><td>客户类型</td><td><dx:ASPxComboBox ID="ASPxCmB_customerType" runat="server" DataSourceID="LinqDataSource5" TextField="codename" ValueField="codename" ValueType="System.String" /></td><td>客户来源</td><td><dx:ASPxComboBox ID="ASPxCmB_customerSource" runat="server" DataSourceID="LinqDataSource6" TextField="codename" ValueField="codename" ValueType="System.String" /></td></tr>
        <tr><td>邮编</td><td><dx:ASPxTextBox ID="ASPxTxtB_zipCode" runat="server" /></td><td>通讯地址</td><td><dx:ASPxTextBox ID="ASPxTxtB_newsAddress" runat="server" /></td></tr>
        <tr><td>来电日期</td><td><dx:ASPxDateEdit ID="dt_callDate" runat="server" /></td><td>来电记录</td><td><dx:ASPxTextBox ID="tx_callNote" runat="server" /></td></tr>
        <tr><td>来访日期</td><td><dx:ASPxDateEdit ID="dt_visitDate" runat="server" /></td><td>来访记录</td><td><dx:ASPxTextBox ID="tx_visitNote" runat="server" /></td></tr>
        <tr><td>户型需求</td><td><dx:ASPxComboBox ID="cb_holdDemand" runat="server" DataSourceID="LinqDataSource7" TextField="codename" ValueField="codename" ValueType="System.String" /></td><td>抗性分析</td><td><dx:ASPxComboBox ID="cb_resisAnal" runat="server" DataSourceID="LinqDataSource8" TextField="codename" ValueField="codename" ValueType="System.String" /></td></tr>
        <tr><td>地段满意度</td><td><dx:ASPxComboBox ID="cb_siteSatisfied" runat="server" DataSourceID="LinqDataSource9" TextField="codename" ValueField="codename" ValueType="System.String" /></td><td>户型满意度</td><td><dx:ASPxComboBox ID="cb_holdSatisfied" runat="server" DataSourceID="LinqDataSource10" TextField="codename" ValueField="codename" ValueType="System.String" /></td></tr>
        <tr><td>价格满意度</td><td><dx:ASPxComboBox ID="cb_priceSatisfied" runat="server" DataSourceID="LinqDataSource12" TextField="codename" ValueField="codename" ValueType="System.String" /></td><td>环境满意度</td><td><dx:ASPxComboBox ID="cb_enviSatosfied" runat="server" DataSourceID="LinqDataSource13" TextField="codename" ValueField="codename" ValueType="System.String" /></td></tr>
        <tr><td>需求程度</td><td><dx:ASPxComboBox ID="cb_demandLevel" runat="server" DataSourceID="LinqDataSource14" TextField="codename" ValueField="codename" ValueType="System.String" /></td><td>接受价格</td><td><dx:ASPxComboBox ID="cb_acceptPrice" runat="server" DataSourceID="LinqDataSource15" TextField="codename" ValueField="codename" ValueType="System.String" /></td></tr>
        <tr><td>购买原因</td><td><dx:ASPxComboBox ID="cb_saleReason" runat="server" DataSourceID="LinqDataSource18" TextField="codename" ValueField="codename" ValueType="System.String" /></td><td>回访</td><td><dx:ASPxCheckBox ID="ck_returnFlag" runat="server" Text="需回访" /></td></tr>
        <tr><td>VIP编号</td><td><dx:ASPxTextBox ID="tx_VIPCode" runat="server" ReadOnly="True" /></td><td>VIP日期</td><td><dx:ASPxTextBox ID="tx_VIPDate" runat="server" ReadOnly="True" /></td></tr>
        <tr><td>备注</td><td colspan="3"><dx:ASPxMemo ID="Memo_Note" runat="server" Width="100%" Rows="3" /></td></tr>
    </table>
    <input type="button" value="保存" onclick="cb2.PerformCallback('0')" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxCallback ID="ASPxCallback2" ClientInstanceName="cb2" runat="server" OnCallback="ASPxCallback2_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { saved(e.result); }" CallbackError="function(s, e) { alert('保存失败：' + e.message); }" />
    </dx:ASPxCallback>
    <dx:ASPxCallback ID="ASPxCallback3" ClientInstanceName="cb3" runat="server" OnCallback="ASPxCallback3_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { if (e.result) ASPxTxtB_cardID.SetText(e.result); }" />
    </dx:ASPxCallback>
    <asp:SqlDataSource ID="linqDataProjectNo" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT projectNo, projectName FROM projectDeatil WHERE projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID)) ORDER BY projectNo">
        <SelectParameters><asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" DefaultValue="0" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="性别" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="学历" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource3" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="家庭收入" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource4" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="职业" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource5" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="客户类型" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource6" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="客户来源" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource7" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="户型需求" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource8" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="抗性分析" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource9" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="地段满意度" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource10" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="户型满意度" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource12" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="价格满意度" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource13" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="环境满意度" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource14" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="需求程度" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource15" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="接受价格" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource18" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT code, codename FROM codeDictionary WHERE typeName = @typeName ORDER BY code">
        <SelectParameters><asp:Parameter Name="typeName" Type="String" DefaultValue="购买原因" /></SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
