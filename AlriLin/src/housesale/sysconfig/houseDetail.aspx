<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.sysconfig.houseDetail" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>房源浏览</title>
    <script type="text/javascript" src="../../js/fwin.js"></script>
    <script type="text/javascript">
        // pages that register a business on the chosen room ({h} room, {b} business, {p} project), as on the room-state board
        var pages = {
            yddj: "../reserHouse/reserHouseAdd.aspx?houseNO={h}",
            rgdj: "../reserHouse/apprHouseAdd.aspx?houseNO={h}&bussionNo={b}&bussionType=rgdj",
            xsdj: "../reserHouse/apprHouseAdd.aspx?houseNO={h}&bussionNo={b}&bussionType=xsdj",
            htdj: "../reserHouse/contractHouse.aspx?houseNO={h}&bussionNo={b}",
            bgdj: "../reserHouse/changeHouse.aspx?houseNO={h}&bussionNo={b}",
            gjjdj: "../houseGathering/reserveLoans.aspx?itemNo=0302&houseNO={h}&bussionNo={b}",
            sydkdj: "../houseGathering/reserveLoans.aspx?itemNo=0301&houseNO={h}&bussionNo={b}",
            xqdj: "../reserHouse/detailHouse.aspx?houseNO={h}&bussionNo={b}",
            szdj: "../../finance/incomeExpense.aspx?houseNO={h}&bussionNo={b}",
            fpdj: "../../finance/invoiceManage.aspx?houseNO={h}&bussionNo={b}",
            tfdj: "../reserHouse/returnHouse.aspx?houseNO={h}&bussionNo={b}",
            mjbc: "../reserHouse/adjusHouse.aspx?houseNO={h}&bussionNo={b}",
            tcdj: "../houseGathering/scaleDetail.aspx",
            bjfw: "../houseBuild/houseCreatGuideroom.aspx?houseNo={h}&projectNo={p}"
        };
        function hv(id) { return document.getElementById(id).value; }
        function openPage(name) {
            var h = hv("hiddenHouseNo"), b = hv("hiddenBussNo");
            location.href = pages[name].replace("{h}", h).replace("{b}", b == "" ? "null" : b).replace("{p}", h.substring(0, 7));
        }
        function menuClick(name) {
            if (name == "query") { grid1.Refresh(); return; }
            withSelected(grid1, "houseNo;businessNo;houseState", function (v) {
                document.getElementById("hiddenHouseNo").value = v[0];
                document.getElementById("hiddenBussNo").value = v[1] == null ? "" : v[1];
                document.getElementById("hiddenState").value = v[2];
                ASPxCallback4.PerformCallback("houseNo:" + v[0]);
                if (name == "yldj1") ASPxCallback1.PerformCallback("1");
                else if (name == "yldj2") ASPxCallback1.PerformCallback("2");
                else if (name == "gjjdj") ASPxCallback2.PerformCallback(hv("hiddenBussNo"));
                else if (name == "sydkdj") ASPxCallback3.PerformCallback(hv("hiddenBussNo"));
                else if (pages[name]) openPage(name);
            });
        }
        function loanChecked(name, result) {
            document.getElementById("hiddenbusinFlag").value = result;
            if (result == "1") openPage(name);
            else alert(result == "2" ? "该业务没有此项贷款！" : "该项贷款已全部到账！");
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dx:ASPxMenu ID="ASPxMenu1" runat="server">
        <Items>
            <dx:MenuItem Name="query" Text="查询" />
            <dx:MenuItem Name="yldj" Text="预售许可证" Visible="False">
                <Items><dx:MenuItem Name="yldj1" Text="录入预售许可证" /><dx:MenuItem Name="yldj2" Text="否决预售许可证" /></Items>
            </dx:MenuItem>
            <dx:MenuItem Name="yddj" Text="预定登记" Visible="False" />
            <dx:MenuItem Name="rgdj" Text="认购登记" Visible="False" />
            <dx:MenuItem Name="xsdj" Text="销售登记" Visible="False" />
            <dx:MenuItem Name="htdj" Text="合同登记" Visible="False" />
            <dx:MenuItem Name="bgdj" Text="变更登记" Visible="False" />
            <dx:MenuItem Name="gjjdj" Text="公积金贷款登记" Visible="False" />
            <dx:MenuItem Name="sydkdj" Text="商业贷款登记" Visible="False" />
            <dx:MenuItem Name="xqdj" Text="详情" Visible="False" />
            <dx:MenuItem Name="szdj" Text="收支登记" Visible="False" />
            <dx:MenuItem Name="fpdj" Text="发票登记" Visible="False" />
            <dx:MenuItem Name="tfdj" Text="退房登记" Visible="False" />
            <dx:MenuItem Name="mjbc" Text="面积补差" Visible="False" />
            <dx:MenuItem Name="tcdj" Text="提成登记" Visible="False" />
            <dx:MenuItem Name="bjfw" Text="编辑房屋" Visible="False" />
        </Items>
        <ClientSideEvents ItemClick="function(s, e) { menuClick(e.item.name); }" />
    </dx:ASPxMenu>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="hiddenHouseNo" runat="server" />
            <asp:HiddenField ID="hiddenBussNo" runat="server" />
            <asp:HiddenField ID="hiddenState" runat="server" />
            <asp:HiddenField ID="hiddenbusinFlag" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <table>
        <tr><td><asp:Label ID="Label1" runat="server" Text="项目" /></td>
            <td><dx:ASPxComboBox ID="cmprojectName" runat="server" TextField="projectName" ValueField="projectNo" /></td>
            <td><asp:Label ID="Label2" runat="server" Text="楼栋" /></td>
            <td><dx:ASPxTextBox ID="txBuildName" runat="server" /></td>
            <td><asp:Label ID="Label6" runat="server" Text="销售状态" /></td>
            <td><dx:ASPxComboBox ID="cmHouseSate" runat="server" TextField="codename" ValueField="code" /></td>
            <td><asp:Label ID="Label4" runat="server" Text="房间名称" /></td>
            <td><dx:ASPxTextBox ID="txHouseName" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label7" runat="server" Text="楼栋类别" /></td>
            <td><dx:ASPxComboBox ID="cmHouseType" runat="server" TextField="codename" ValueField="code" /></td>
            <td><asp:Label ID="Label5" runat="server" Text="房号" /></td>
            <td><dx:ASPxTextBox ID="txRoomCode" runat="server" /></td>
            <td><asp:Label ID="Label9" runat="server" Text="建筑面积" /></td>
            <td><dx:ASPxTextBox ID="txbuildArea" runat="server" /></td>
            <td><asp:Label ID="Label11" runat="server" Text="销售单价" /></td>
            <td><dx:ASPxTextBox ID="txsalePrice" runat="server" /></td></tr>
    </table>
    <dx:ASPxGridView ID="grid1" ClientInstanceName="grid1" runat="server" KeyFieldName="houseNo" AutoGenerateColumns="False"
        OnHtmlRowPrepared="gridData_HtmlRowPrepared" OnProcessColumnAutoFilter="gridData_ProcessColumnAutoFilter">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="True" />
            <dx:GridViewDataTextColumn FieldName="houseNo" Caption="房屋编号" />
            <dx:GridViewDataTextColumn FieldName="buildingsName" Caption="楼栋" />
            <dx:GridViewDataTextColumn FieldName="unitName" Caption="单元" />
            <dx:GridViewDataTextColumn FieldName="houseName" Caption="房间名称" />
            <dx:GridViewDataTextColumn FieldName="roomCode" Caption="房号" />
            <dx:GridViewDataTextColumn FieldName="holdsName" Caption="户型" />
            <dx:GridViewDataTextColumn FieldName="buildArea" Caption="建筑面积" />
            <dx:GridViewDataTextColumn FieldName="salePrice" Caption="销售单价" />
            <dx:GridViewDataTextColumn FieldName="houseStateName" Caption="销售状态" />
            <dx:GridViewDataTextColumn FieldName="businessNo" Caption="业务编号" />
            <dx:GridViewDataTextColumn FieldName="houseState" Visible="False" />
        </Columns>
        <SettingsPager PageSize="30" />
    </dx:ASPxGridView>
    <dx:ASPxPopupMenu ID="ASPxPopupMenu1" runat="server" PopupElementID="grid1" AutoPostBack="True" OnItemClick="ASPxPopupMenu1_ItemClick">
        <Items>
            <dx:MenuItem Name="trueGroup" Text="显示分组栏" /><dx:MenuItem Name="falseGroup" Text="隐藏分组栏" />
            <dx:MenuItem Name="trueFilter" Text="显示过滤行" /><dx:MenuItem Name="falseFilter" Text="隐藏过滤行" />
            <dx:MenuItem Name="exportXLS" Text="导出XLS" /><dx:MenuItem Name="exportPDF" Text="导出PDF" />
        </Items>
    </dx:ASPxPopupMenu>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="grid1" />
    <dx:ASPxCallback ID="ASPxCallback1" ClientInstanceName="ASPxCallback1" runat="server" OnCallback="ASPxCallback1_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { grid1.Refresh(); }" />
    </dx:ASPxCallback>
    <dx:ASPxCallback ID="ASPxCallback2" ClientInstanceName="ASPxCallback2" runat="server" OnCallback="ASPxCallback2_Callback1">
        <ClientSideEvents CallbackComplete="function(s, e) { loanChecked('gjjdj', e.result); }" />
    </dx:ASPxCallback>
    <dx:ASPxCallback ID="ASPxCallback3" ClientInstanceName="ASPxCallback3" runat="server" OnCallback="ASPxCallback3_Callback">
        <ClientSideEvents CallbackComplete="function(s, e) { loanChecked('sydkdj', e.result); }" />
    </dx:ASPxCallback>
    <dx:ASPxCallback ID="ASPxCallback4" ClientInstanceName="ASPxCallback4" runat="server" OnCallback="ASPxCallback4_Callback" />
    <asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="houseState" />
    </form>
</body>
</html>
