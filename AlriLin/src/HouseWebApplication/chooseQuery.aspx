<%@ Page Language="C#" AutoEventWireup="true" Inherits="HouseWebApplication.chooseQuery" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>自定义查询</title>
    <script type="text/javascript" src="../js/fwin.js"></script>
    <script type="text/javascript">
        // items 0 and 1 pick a saved scheme (private, public); the others run on the server
        function menuClick(s, e) {
            if (e.item.index > 1) return;
            e.processOnServer = false;
            openfwin("../housesale/reserHouse/chooseProgram.aspx?typeName=" + (e.item.index == 0 ? "private" : "public")
                + "&viewName=" + encodeURIComponent(document.getElementById("viewHiddenField").value), 560, 420);
        }
        // chooseProgram hands back the chosen scheme's SQL
        function useProgram(sql) {
            document.getElementById("sqlTextBox").value = sql;
            closefwin(0);
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server" AutoPostBack="True" OnItemClick="ASPxMenu1_ItemClick">
        <Items>
            <dx:MenuItem Name="myProgram" Text="我的方案" />
            <dx:MenuItem Name="publicProgram" Text="公共方案" />
            <dx:MenuItem Name="preRun" Text="生成语句" />
            <dx:MenuItem Name="run" Text="执行查询" />
            <dx:MenuItem Name="exportXLS" Text="导出XLS" />
            <dx:MenuItem Name="save" Text="保存方案" />
        </Items>
        <ClientSideEvents ItemClick="menuClick" />
    </dx:ASPxMenu>
    <asp:Label ID="Label3" runat="server" Text="方案名称" /> <dx:ASPxTextBox ID="programNameTextBox" runat="server" Width="200px" />
    <asp:Label ID="Label4" runat="server" Text="每页行数" /> <dx:ASPxTextBox ID="PageCountTextBox" runat="server" Width="60px" Text="20" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr><td valign="top">
    <asp:GridView ID="fieldGridView" runat="server" AutoGenerateColumns="False" OnRowDataBound="fieldGridView_RowDataBound">
        <Columns>
            <asp:TemplateField>
                <HeaderTemplate><asp:CheckBox ID="isAllSelectCheckBox" runat="server" Text="选择" AutoPostBack="True" OnCheckedChanged="isAllSelectCheckBox_CheckedChanged" /></HeaderTemplate>
                <ItemTemplate><asp:CheckBox ID="selectCheckBox" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="字段名" HeaderText="字段名" />
            <asp:TemplateField HeaderText="分组"><ItemTemplate><asp:CheckBox ID="groupCheckBox" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="排序"><ItemTemplate><asp:CheckBox ID="orderCheckBox" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="聚合类别"><ItemTemplate><asp:DropDownList ID="operaterDropDownList" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    </td><td valign="top">
    <asp:GridView ID="whereGridView" runat="server" AutoGenerateColumns="False" OnRowDataBound="whereGridView_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="isSelectCheckBox" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="("><ItemTemplate><asp:CheckBox ID="left_BracketsCheckBox" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="字段"><ItemTemplate><asp:DropDownList ID="fieldDropDownList" runat="server" AutoPostBack="True" OnSelectedIndexChanged="fieldDropDownList_changed" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="运算"><ItemTemplate><asp:DropDownList ID="SymbolDropDownList" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="值"><ItemTemplate><asp:TextBox ID="inputTextBox" runat="server" Width="100px" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="可选值"><ItemTemplate><asp:DropDownList ID="valueDropDownList" runat="server" AutoPostBack="True" OnSelectedIndexChanged="valueDropDownList_changed" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText=")"><ItemTemplate><asp:CheckBox ID="right_BracketsCheckBox" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="逻辑"><ItemTemplate><asp:DropDownList ID="logic_operationDropDownList" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:TextBox ID="sqlTextBox" runat="server" TextMode="MultiLine" Rows="6" Columns="80" /><br />
    <asp:TextBox ID="errorTextBox" runat="server" TextMode="MultiLine" Rows="2" Columns="80" ReadOnly="True" />
    </td></tr></table>
    <asp:HiddenField ID="currentSqlHiddenField" runat="server" />
    <asp:HiddenField ID="userIDHiddenField" runat="server" />
    <asp:HiddenField ID="systemHiddenField" runat="server" />
    <asp:HiddenField ID="viewHiddenField" runat="server" />
    <dx:ASPxGridView ID="dataGridView" runat="server" OnPageIndexChanged="dataGridView_PageIndexChanged" />
    <dx:ASPxPopupMenu ID="ASPxPopupMenu1" runat="server" PopupElementID="dataGridView" AutoPostBack="True" OnItemClick="ASPxPopupMenu1_ItemClick">
        <Items>
            <dx:MenuItem Name="trueGroup" Text="显示分组栏" /><dx:MenuItem Name="falseGroup" Text="隐藏分组栏" />
            <dx:MenuItem Name="trueFilter" Text="显示过滤行" /><dx:MenuItem Name="falseFilter" Text="隐藏过滤行" />
            <dx:MenuItem Name="exportXLS" Text="导出XLS" /><dx:MenuItem Name="exportPDF" Text="导出PDF" />
        </Items>
    </dx:ASPxPopupMenu>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="dataGridView" />
    </form>
</body>
</html>
