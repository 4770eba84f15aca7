<%@ Page Language="C#" AutoEventWireup="true" Inherits="AlriLin.housesale.houseBuild.houseBuildList1" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
<meta charset="utf-8" />
<title>房态图</title>
<style type="text/css">
.wintb2 { border-collapse: separate; }
.tbcol2 { font-weight: bold; text-align: center; background: #D3F0FF; }
.antb, .antb1, .antbc { width: 60px; height: 28px; text-align: center; cursor: pointer; font-size: 12px; }
.antb1 { text-decoration: underline; }
.antbc { outline: 3px solid #FF6600; }
</style>
<script type="text/javascript">
function show(r) { document.getElementById("msg").innerHTML = r; }
function hv(id) { return document.getElementById(id); }
function setCookie(k, v) { document.cookie = k + '=' + encodeURIComponent(v) + '; path=/'; }
var selected = null;
function cellBtnUnitClick(projectNo, buildingNo, unitNo, cell) {
    setCookie('projectNo', projectNo); setCookie('buildingNo', buildingNo); setCookie('unitNo', unitNo);
}
function cellBtnUnitDetailClick(projectNo, buildingNo, unitNo, houseNo, businessNo, houseState, businessFlag, cell) {
    cellBtnUnitClick(projectNo, buildingNo, unitNo, cell);
    setCookie('roomNo', houseNo);
    hv('hiddenProjectNo').value = projectNo; hv('hiddenBuildingNo').value = buildingNo; hv('hiddenHouseNo').value = houseNo;
    hv('hiddenBussNo').value = businessNo; hv('hiddenState').value = houseState; hv('hiddenbusinFlag').value = businessFlag;
    if (selected) selected.className = 'antb';
    selected = cell; cell.className = 'antbc';
    ASPxCallback_Session.PerformCallback('roomCode:' + houseNo);
    show('已选 ' + houseNo);
}
function dbcl(cell) { menuClick('xqdj'); }
function loadRoom(projectNo, buildingNo) {
    ASPxCallback_Session.PerformCallback('buildingNo:' + buildingNo);
    ASPxCallback_loadRoom.PerformCallback(projectNo + ':' + buildingNo);
}
var afterSession = null;
function editBuilding(projectNo, buildingNo) { afterSession = 'houseCreateGuideAgain.aspx'; ASPxCallback_Session.PerformCallback('buildingNo:' + buildingNo); }
function reloadRoom() { loadRoom(hv('hiddenProjectNo').value, hv('hiddenBuildingNo').value); }
function open2(url) { location.href = url; }
function menuClick(name) {
    var h = hv('hiddenHouseNo').value, b = hv('hiddenBussNo').value, st = hv('hiddenState').value, f = hv('hiddenbusinFlag').value;
    var p = hv('hiddenProjectNo').value;
    if (h == '') { show('请先选择房屋'); return; }
    var hb = 'houseNO=' + h + '&bussionNo=' + (b == '' ? 'null' : b);
    var sale = b != '' && b != 'null';
    switch (name) {
        case 'yldj': if (st == '01') ASPxCallback1.PerformCallback('2'); else if (st == '02') ASPxCallback1.PerformCallback('1'); else show('只有未售或预留房屋可以预留/取消预留'); break;
        case 'yddj': if (st == '01') open2('../reserHouse/reserHouseAdd.aspx?houseNO=' + h); else if (st == '03') open2('../reserHouse/reserHouse.aspx?' + hb); else show('该房屋不能预订'); break;
        case 'rgdj': if (st == '04' && f == '0') open2('../reserHouse/apprHouse.aspx?' + hb + '&bussionType=rgdj');
                     else if (st == '01' || st == '03') open2('../reserHouse/apprHouseAdd.aspx?' + hb + '&bussionType=rgdj'); else show('该房屋不能认购'); break;
        case 'xsdj': if (st == '05' && f == '0') open2('../reserHouse/apprHouse.aspx?' + hb + '&bussionType=xsdj');
                     else if (st == '01' || st == '03' || st == '04') open2('../reserHouse/apprHouseAdd.aspx?' + hb + '&bussionType=xsdj'); else show('该房屋已售'); break;
        case 'htdj': if (sale) open2('../reserHouse/contractHouse.aspx?' + hb); else show('该房屋没有业务'); break;
        case 'bgdj': if (sale && (st == '04' || st == '05')) open2('../reserHouse/changeHouse.aspx?' + hb); else show('该房屋没有认购或销售'); break;
        case 'gjjdj': if (sale) ASPxCallback2.PerformCallback(b); else show('该房屋没有业务'); break;
        case 'sydkdj': if (sale) ASPxCallback3.PerformCallback(b); else show('该房屋没有业务'); break;
        case 'xqdj': open2('../reserHouse/detailHouse.aspx?' + hb); break;
        case 'szdj': if (sale) open2('../../finance/incomeExpense.aspx?' + hb); else show('该房屋没有业务'); break;
        case 'fpdj': if (sale) open2('../../finance/invoiceManage.aspx?' + hb); else show('该房屋没有业务'); break;
        case 'tfdj': if (sale && (st == '04' || st == '05')) open2('../reserHouse/returnHouse.aspx?' + hb); else show('该房屋没有认购或销售'); break;
        case 'mjbc': if (sale && st == '05') open2('../reserHouse/adjusHouse.aspx?' + hb); else show('只有已售房屋可以面积补差'); break;
        case 'tcdj': open2('../houseGathering/scaleDetail.aspx'); break;
        case 'bjfw': open2('houseCreatGuideroom.aspx?houseNo=' + h + '&projectNo=' + p); break;
        case 'refresh': reloadRoom(); break;
    }
}
function loanChecked(r, itemNo) {
    if (r == '1') open2('../houseGathering/reserveLoans.aspx?itemNo=' + itemNo + '&bussionNo=' + hv('hiddenBussNo').value + '&houseNO=' + hv('hiddenHouseNo').value);
    else show(r == '2' ? '该业务没有此项贷款' : '贷款已全部到账');
}
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="hiddenHouseNo" runat="server" />
<asp:HiddenField ID="hiddenBuildingNo" runat="server" />
<asp:HiddenField ID="hiddenProjectNo" runat="server" />
<asp:HiddenField ID="hiddenBussNo" runat="server" />
<asp:HiddenField ID="hiddenState" runat="server" />
<asp:HiddenField ID="hiddenbusinFlag" runat="server" />
<dx:ASPxCallback ID="ASPxCallback1" runat="server" ClientInstanceName="ASPxCallback1" OnCallback="ASPxCallback1_Callback"><ClientSideEvents CallbackComplete="function(s,e){reloadRoom();}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback_loadRoom" runat="server" ClientInstanceName="ASPxCallback_loadRoom" OnCallback="ASPxCallback_loadRoom_Callback"><ClientSideEvents CallbackComplete="function(s,e){hv('roomDiv').innerHTML = e.result; selected = null;}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback_Session" runat="server" ClientInstanceName="ASPxCallback_Session" OnCallback="ASPxCallback_Session_Callback"><ClientSideEvents CallbackComplete="function(s,e){if (afterSession) location.href = afterSession;}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback2" runat="server" ClientInstanceName="ASPxCallback2" OnCallback="ASPxCallback2_Callback1"><ClientSideEvents CallbackComplete="function(s,e){loanChecked(e.result, '0302');}" /></dx:ASPxCallback>
<dx:ASPxCallback ID="ASPxCallback3" runat="server" ClientInstanceName="ASPxCallback3" OnCallback="ASPxCallback3_Callback"><ClientSideEvents CallbackComplete="function(s,e){loanChecked(e.result, '0301');}" /></dx:ASPxCallback>
<asp:LinqDataSource ID="buildingTypeCode" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="codeDictionary" />
<asp:LinqDataSource ID="LinqDataSource1" runat="server" ContextTypeName="AlriLinDB.RenbeZoDataClassesDataContext" TableName="houseState" />
<dx:ASPxPopupMenu ID="ASPxPopupMenu1" runat="server" ClientInstanceName="ASPxPopupMenu1" PopupElementID="roomDiv" PopupAction="RightMouseClick">
<Items>
<dx:MenuItem Name="xqdj" Text="房屋详情" />
<dx:MenuItem Name="refresh" Text="刷新" />
</Items>
<ClientSideEvents ItemClick="function(s,e){menuClick(e.item.name);}" />
</dx:ASPxPopupMenu>
<table><tr>
<td>项目：<dx:ASPxComboBox ID="ASPxComboBox1" runat="server" ClientInstanceName="ASPxComboBox1" ValueField="projectNo" TextField="projectName" ValueType="System.String"
    AutoPostBack="True" OnSelectedIndexChanged="ASPxComboBox1_SelectedIndexChanged" /></td>
<td><dx:ASPxMenu ID="ASPxMenu1" runat="server" ClientInstanceName="ASPxMenu1">
<Items>
<dx:MenuItem Name="yldj" Text="预留/取消预留" Visible="False" />
<dx:MenuItem Name="yddj" Text="预订登记" Visible="False" />
<dx:MenuItem Name="rgdj" Text="认购登记" Visible="False" />
<dx:MenuItem Name="xsdj" Text="销售登记" Visible="False" />
<dx:MenuItem Name="htdj" Text="合同跟踪" Visible="False" />
<dx:MenuItem Name="bgdj" Text="变更登记" Visible="False" />
<dx:MenuItem Name="gjjdj" Text="公积金贷款到账" Visible="False" />
<dx:MenuItem Name="sydkdj" Text="商业贷款到账" Visible="False" />
<dx:MenuItem Name="xqdj" Text="房屋详情" Visible="False" />
<dx:MenuItem Name="szdj" Text="收款登记" Visible="False" />
<dx:MenuItem Name="fpdj" Text="发票登记" Visible="False" />
<dx:MenuItem Name="tfdj" Text="退房登记" Visible="False" />
<dx:MenuItem Name="mjbc" Text="面积补差" Visible="False" />
<dx:MenuItem Name="tcdj" Text="提成登记" Visible="False" />
<dx:MenuItem Name="bjfw" Text="编辑房屋" Visible="False" />
</Items>
<ClientSideEvents ItemClick="function(s,e){menuClick(e.item.name);}" />
</dx:ASPxMenu></td>
</tr></table>
<dx:ASPxDataView ID="ASPxDV_buildingList" runat="server" ClientInstanceName="ASPxDV_buildingList" ColumnCount="8">
<ItemTemplate><a href="javascript:loadRoom('<%# Eval("projectNo") %>','<%# Eval("buildingsNo") %>')"><%# Eval("buildingsName") %></a>
<a href="javascript:editBuilding('<%# Eval("projectNo") %>','<%# Eval("buildingsNo") %>')">[修改]</a></ItemTemplate>
</dx:ASPxDataView>
<a href="houseCreateGuideBuilding.aspx">楼栋列表</a> <a href="houseCreateGuideUnit.aspx">单元列表</a> <a href="houseCreateGuideRoom.aspx">房屋属性</a> (先点单元或房屋)
<span id="msg"></span>
</form>
<div id="roomDiv"><%= loadUnitDetail() %></div>
<script type="text/javascript">hv('hiddenProjectNo').value = '<%= projectNo %>'; hv('hiddenBuildingNo').value = '<%= buildingNo %>';</script>
</body>
</html>
