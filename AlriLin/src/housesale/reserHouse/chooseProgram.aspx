<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.reserHouse.chooseProgram" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>查询方案</title>
    <script type="text/javascript">
        function pick() {
            gridData1.GetSelectedFieldValues("id;sql", function (v) {
                if (v.length == 0) return;
                var row = v[v.length - 1];
                document.getElementById("idhidden").value = row[0];
                document.getElementById("sqlhidden").value = row[1];
                DetailNotes.SetText(row[1]);
            });
        }
        function choose() {
            var sql = document.getElementById("sqlhidden").value;
            if (sql == "") { alert("请先选择一个方案！"); return; }
            window.parent.useProgram(sql);
        }
        function remove() {
            if (document.getElementById("idhidden").value == "") { alert("请先选择一个方案！"); return; }
            if (confirm("确定删除该方案？")) ASPxCallback1.PerformCallback("0");
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="idhidden" runat="server" />
    <asp:HiddenField ID="sqlhidden" runat="server" />
    <dx:ASPxGridView ID="gridData1" ClientInstanceName="gridData1" runat="server" KeyFieldName="id" AutoGenerateColumns="False">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="program1" Caption="方案名称" />
            <dx:GridViewDataTextColumn FieldName="userID" Caption="创建人" />
            <dx:GridViewDataTextColumn FieldName="sql" Visible="False" />
        </Columns>
        <ClientSideEvents SelectionChanged="function(s, e) { pick(); }" />
    </dx:ASPxGridView>
    <dx:ASPxMemo ID="DetailNotes" ClientInstanceName="DetailNotes" runat="server" Width="500px" Rows="5" ReadOnly="True" />
    <input type="button" value="确定" onclick="choose()" />
    <input type="button" value="删除" onclick="remove()" />
    <input type="button" value="退出" onclick="window.parent.closefwin(0)" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="ASPxCallback1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { location.href = location.href; }" />
    </dx:ASPxCallback>
    </form>
</body>
</html>
