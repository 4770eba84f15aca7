<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.notice" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>公告栏</title>
    <style type="text/css">
        body { font-size:12px } h3 { background:#dde6f0; margin:8px 0 4px; padding:4px 8px; font-size:13px }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
        <h3>通知公告</h3>
        <dx:ASPxDataView ID="ASPxDataView1" runat="server" DataSourceID="LinqDataSource1" ColumnCount="1" RowPerPage="10" Width="100%">
            <ItemTemplate>
                <b><%# Eval("Title") %></b> <span style="color:#789">（<%# Eval("OperatorName") %> <%# Eval("StartDate", "{0:yyyy-MM-dd}") %> 至 <%# Eval("EndDate", "{0:yyyy-MM-dd}") %>）</span>
                <div><%# Eval("Contents") %></div>
            </ItemTemplate>
        </dx:ASPxDataView>
        <h3>业务提醒</h3>
        <dx:ASPxDataView ID="ASPxDataView2" runat="server" DataSourceID="LinqDataSource2" ColumnCount="1" RowPerPage="10" Width="100%">
            <ItemTemplate><%# Eval("dateColumn", "{0:yyyy-MM-dd}") %> <%# Eval("businessNo") %> <%# Eval("Note") %></ItemTemplate>
        </dx:ASPxDataView>
        <h3>欠款提醒</h3>
        <dx:ASPxDataView ID="ASPxDataView3" runat="server" DataSourceID="LinqDataSource3" ColumnCount="1" RowPerPage="10" Width="100%">
            <ItemTemplate><%# Eval("houseName") %>（<%# Eval("businessNo") %>）欠款 <%# Eval("owed") %> 元</ItemTemplate>
        </dx:ASPxDataView>
        <h3>房源概况</h3>
        <dx:ASPxDataView ID="ASPxDataView4" runat="server" DataSourceID="LinqDataSource4" ColumnCount="4" RowPerPage="5" Width="100%">
            <ItemTemplate><%# Eval("houseStateName") %>：<%# Eval("num") %> 套</ItemTemplate>
        </dx:ASPxDataView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:SqlDataSource ID="LinqDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT Title, Contents, StartDate, EndDate, OperatorName FROM notice WHERE (StartDate IS NULL OR StartDate <= GETDATE()) AND (EndDate IS NULL OR EndDate >= DATEADD(day, -1, GETDATE())) AND rowID IN (SELECT YRowID FROM noticeProject WHERE projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID))) ORDER BY StartDate DESC">
        <SelectParameters><asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="LinqDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT businessNo, Note, dateColumn FROM vi_businessRemid WHERE dateColumn >= DATEADD(day, -1, GETDATE()) ORDER BY dateColumn" />
    <asp:SqlDataSource ID="LinqDataSource3" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT businessNo, houseName, owed FROM vi_houseGathering WHERE owed > 0 ORDER BY businessNo" />
    <asp:SqlDataSource ID="LinqDataSource4" runat="server" ConnectionString="<%$ ConnectionStrings:WSPublicDBConnectionString %>"
        SelectCommand="SELECT houseStateName, COUNT(*) AS num FROM vi_houseDetail WHERE projectNo IN (SELECT projectNo FROM dbo.fn_projectNo(@empID)) GROUP BY houseStateName">
        <SelectParameters><asp:SessionParameter Name="empID" SessionField="UserEmpID" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    </form>
</body>
</html>
