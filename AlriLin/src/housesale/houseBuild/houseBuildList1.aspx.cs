/*
 * Builds the room grid for a chosen project and building, coloured by house state, and answers
 * several DevExpress callbacks for this page. On first load it clears room-selection session keys,
 * shows the one menu item picked by the menuType query value, fills the project combo box from the
 * user's allowed projects, and settles projectNo and buildingNo from session or from defaults,
 * writing them back to session. loadUnitDetail reads those two fields, lays rooms out in a scratch
 * Table, then renders that table as an HTML string; the loadRoom callback sets the fields from its
 * parameter and returns that string. The other callbacks store selections in session, change a
 * room's house state, or compare owed and paid totals for a business number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxCallback;
using System.Web.UI.WebControls;
using AlriLinDB;
using System.Drawing;
using System.Data.Linq.SqlClient;
using System.Data.Linq;
using DBUtility;
using System.Data;
using System.Data.SqlClient;
namespace AlriLin.housesale.houseBuild
{
    public partial class houseBuildList1 : System.Web.UI.Page
    {
        /// <summary>
        /// Page fields live for one request only; they are set in Page_Load on first load or by the
        /// loadRoom callback, and loadUnitDetail reads them.
        /// </summary>
        public string projectNo;
        public string buildingNo;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks and callbacks included, so the DevExpress client
            // base script is always registered.
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterBaseScript(Page);
            if (!IsPostBack)
            {
                // Clearing these on first load keeps an earlier visit's selection from carrying
                // over; roomCode in particular decides which room loadUnitDetail highlights.
                Session.Remove("hiddenHouseNo");
                Session.Remove("hiddenBussNo");
                Session.Remove("hiddenState");
                Session.Remove("hiddenbusinFlag");
                 Session.Remove("roomCode");
                // Each menuType value makes one menu item visible, in order from Items[0] to
                // Items[14], e.g. "rgdj" shows Items[2]; a missing or unknown value leaves every
                // item as the markup set it.
                switch (Request.QueryString["menuType"])
                {
                    case "yldj":
                        ASPxMenu1.Items[0].Visible = true;
                        break;



                    case "yddj":
                        ASPxMenu1.Items[1].Visible = true;
                        break;



                    case "rgdj":
                        ASPxMenu1.Items[2].Visible = true;
                        break;



                    case "xsdj":
                        ASPxMenu1.Items[3].Visible = true;
                        break;



                    case "htdj":
                        ASPxMenu1.Items[4].Visible = true;
                        break;



                    case "bgdj":
                        ASPxMenu1.Items[5].Visible = true;
                        break;



                    case "gjjdj":
                        ASPxMenu1.Items[6].Visible = true;
                        break;



                    case "sydkdj":
                        ASPxMenu1.Items[7].Visible = true;
                        break;



                    case "xqdj":
                        ASPxMenu1.Items[8].Visible = true;
                        break;



                    case "szdj":
                        ASPxMenu1.Items[9].Visible = true;
                        break;



                    case "fpdj":
                        ASPxMenu1.Items[10].Visible = true;
                        break;



                    case "tfdj":
                        ASPxMenu1.Items[11].Visible = true;
                        break;



                    case "mjbc":
                        ASPxMenu1.Items[12].Visible = true;
                        break;

                    case "tcdj":
                        ASPxMenu1.Items[13].Visible = true;
                        break;

                    case "bjfw":
                        ASPxMenu1.Items[14].Visible = true;
                        break;

                }


                // Must run before SelectedItem is read below, since the combo box has no items
                // until it is bound.
                loadProjectNo();
                // A project already in session wins over the combo box default; otherwise the
                // combo box selection, if any, is stored in session with its display text.
                if (Session["projectNo"] != null)
                {
                    projectNo = Session["projectNo"].ToString();
                    ASPxComboBox1.Value = projectNo;
                }
                else
                {
                    if (ASPxComboBox1.SelectedItem != null)
                    {
                        projectNo = ASPxComboBox1.SelectedItem.Value.ToString();
                        Session["projectNo"] = projectNo;
                        Session["projectName"] = ASPxComboBox1.Text;

                    }
                }
                // With no building in session, the first room detail of the project ordered by
                // buildingsNo supplies one; the ordering is on strings, so "10" comes before "2".
                if (Session["buildingNo"] != null)
                {
                    buildingNo = Session["buildingNo"].ToString();

                }
                else
                {
                    if (ASPxComboBox1.SelectedItem != null)
                    {
                        using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                        {
                            List<buildingUnitDetail> buildUnitDetailList = db.buildingUnitDetail.Where(p => p.projectNo == projectNo).OrderBy(p => p.buildingsNo).ToList();
                            if (buildUnitDetailList.Count > 0)
                            {
                                buildingUnitDetail buildUnitDetail = buildUnitDetailList[0];
                                if (buildUnitDetail != null)
                                {

                                    buildingNo = buildUnitDetail.buildingsNo;
                                    Session["buildingNo"] = buildingNo;
                                }
                            }
                        }
                    }

                }

                loadUnitDetail();
            }
            // Runs on every request; any exception, such as when no project is selected and
            // SelectedItem is null, is ignored and the building list stays unbound.
            try
            {
                using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    ASPxDV_buildingList.DataSource = db.buildingBase.Where(p => p.projectNo == ASPxComboBox1.SelectedItem.Value.ToString()).OrderBy(p => p.buildingsNo);
                    ASPxDV_buildingList.DataBind();

                }
            }
            catch (Exception)
            {

            }
        }

        //加载所在小区的下拉列表
        private void loadProjectNo()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // Without a UserEmpID in session the combo box is left unbound, so no project can
                // be selected later in Page_Load.
                if (Session["UserEmpID"] != null)
                {                 
                    // Limits projects to those returned by the dbo.fn_projectNo table function for
                    // this employee; the id is passed as a SQL parameter, not spliced into the
                    // text.
                    string sql = "select * from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(@userEmpID)) order by projectNo";
                    DataSet ds = DbHelperSQL.Query(sql, new SqlParameter("@userEmpID", Session["UserEmpID"]));
                    ASPxComboBox1.DataSource = ds;
                    ASPxComboBox1.DataBind();
                }
            }
        }

        /// <summary>
        /// An empty buildingNo selects every building of the project; otherwise only that one
        /// building is listed.
        /// </summary>
        private void loadBuildingLayout(string projectNo, string buildingNo, string layoutForm)
        {
            List<AlriLinDB.buildingBase> bbList;
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                bbList = new List<AlriLinDB.buildingBase>();
                if (buildingNo == "")
                    bbList = db.buildingBase.Where(p => p.projectNo == projectNo).OrderBy(p => p.buildingsNo).ToList();
                else
                    bbList = db.buildingBase.Where(p => p.projectNo == projectNo && p.buildingsNo == buildingNo).OrderBy(p => p.buildingsNo).ToList();
               
            }

            // With layoutForm "y" each building gets its own row; with any other value all
            // buildings share one row. Each pass calls loadUnitDetail, which reads the page fields
            // rather than bb.
            if (layoutForm == "y")
            {
                foreach (AlriLinDB.buildingBase bb in bbList)
                {
                    Table table = new Table();
                    table.GridLines = GridLines.Both;
                    table.BorderStyle = BorderStyle.None;
                    loadUnitDetail();

                    TableRow row = new TableRow();    //定义表行
                    TableCell cellBuild = new TableCell();        //定义表单元
                    cellBuild.BorderWidth = 0;
                    cellBuild.VerticalAlign = VerticalAlign.Bottom;
                    cellBuild.HorizontalAlign = HorizontalAlign.Left;
                    cellBuild.Controls.Add(table);
                    row.Cells.Add(cellBuild);               //将单元添加至行

                }
            }
            else
            {

                TableRow row = new TableRow();    //定义表行
                foreach (AlriLinDB.buildingBase bb in bbList)
                {
                    Table table = new Table();
                    table.GridLines = GridLines.Both;
                    table.BorderStyle = BorderStyle.None;
                    loadUnitDetail();

                    TableCell cellBuild = new TableCell();        //定义表单元
                    cellBuild.BorderWidth = 0;
                    cellBuild.VerticalAlign = VerticalAlign.Bottom;
                    cellBuild.HorizontalAlign = HorizontalAlign.Left;
                    cellBuild.Controls.Add(table);
                    row.Cells.Add(cellBuild);               //将单元添加至行

                }
            }
        }

        /// <summary>
        /// Returns an HTML table string for the building in the projectNo and buildingNo fields, or
        /// a plain message when the project or building record is missing.
        /// </summary>
        public string loadUnitDetail()
        {

            // Scratch grid used only for layout; it is never added to the page. Each filled cell's
            // Text packs fields joined by "[:]" that the rendering loop splits back apart.
            Table table = new Table();
            table.Rows.Clear();
            table.CellSpacing = 2;
            string strWinname;
            // lw is the starting column of the unit being placed, rw the total column count (sum
            // of columnCount) and rh the tallest unit's lineCount.
            int lw = 0;
            int rw = 0;
            int rh = 0;

            // Returns an empty string if either key is missing, so the callback sends the client
            // an empty result.
            if (string.IsNullOrEmpty(projectNo) || string.IsNullOrEmpty(buildingNo))
            {
                return "";
            }
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // Unit order by unitNo fixes the left-to-right order of units; every house state
                // is loaded once for colour lookup.
                List<AlriLinDB.buildingUnit> unitList = (from p in db.buildingUnit where p.projectNo == projectNo && p.buildingsNo == buildingNo orderby p.unitNo select p).ToList();
                List<AlriLinDB.buildingUnitDetail> roomList = (from p in db.buildingUnitDetail where p.projectNo == projectNo && p.buildingsNo == buildingNo orderby p.houseNo select p).ToList();
                List<AlriLinDB.houseState> mHouseStateList = (from p in db.houseState orderby p.code select p).ToList();
                List<AlriLinDB.projectDeatil> projectList = db.projectDeatil.Where(p => p.projectNo == projectNo).ToList();
                // The title starts with the first matching project name; with no project the
                // message text is returned instead of a table.
                var data1 = from p in projectList select new { projectName = p.projectName };
                if (data1.ToList().Count > 0)
                {
                    strWinname = data1.ToList()[0].projectName;
                }
                else
                {
                    strWinname = "";
                    return "暂无小区信息……";
                }
                List<AlriLinDB.buildingBase> buildingBaseList = db.buildingBase.Where(p => p.buildingsNo == buildingNo && p.projectNo == projectNo).ToList();
                var data2 = from p in buildingBaseList select new { buildingsName = p.buildingsName };
                if (data2.ToList().Count > 0)
                {
                    // The title becomes "projectName:buildingsName"; a missing building record
                    // returns a message instead.
                    strWinname = strWinname + ":" + data2.ToList()[0].buildingsName;
                }
                else
                {
                    return "暂无楼名信息……";
                }
                {
                    // Example: units with (lineCount, columnCount) of (6,2) and (8,3) give rh = 8
                    // and rw = 5. A null count makes .Value throw.
                    foreach (AlriLinDB.buildingUnit bu in unitList)
                    {
                        if (rh < bu.lineCount.Value)
                        {
                            rh = bu.lineCount.Value;
                        }
                        rw += bu.columnCount.Value;
                    }
                    // Prefills rh rows of rw empty cells so that each room can be dropped in by
                    // row and column index.
                    for (int i = 0; i < rh; i++)
                    {

                        TableRow row = new TableRow();
                        for (int j = 0; j < rw; j++)
                        {
                            TableCell cell = new TableCell();
                            row.Cells.Add(cell);
                        }
                        table.Rows.Add(row);
                    }
                    // The unit header row is added after all room rows, so unit names render below
                    // the rooms.
                    TableRow unitRow = new TableRow();
                    foreach (AlriLinDB.buildingUnit bu in unitList)
                    {
                        TableCell cellU = new TableCell();
                        cellU.ColumnSpan = bu.columnCount.Value;
                        cellU.HorizontalAlign = HorizontalAlign.Center;
                        cellU.VerticalAlign = VerticalAlign.Middle;
                        cellU.BorderWidth = 1;
                        cellU.BorderColor = cellU.BackColor;
                        // Split on "[:]" this gives seven parts: [0] unitName, [1] projectNo, [2]
                        // buildingsNo, [3] unitNo, [4] the three keys joined, [5] "&", [6] rowID;
                        // the "&" in part 5 is what marks a unit cell during rendering.
                        cellU.Text = bu.unitName + "[:]" + bu.projectNo + "[:]" + bu.buildingsNo + "[:]" + bu.unitNo + "[:]" + bu.projectNo + bu.buildingsNo + bu.unitNo + "[:]&[:]" + bu.rowID;
                        cellU.Attributes.Add("projectNo", bu.projectNo);
                        cellU.Attributes.Add("buildingNo", bu.buildingsNo);
                        cellU.Attributes.Add("unitNo", bu.unitNo);
                        cellU.Attributes.Add("class", "antb");
                        cellU.Attributes.Add("OnClick", "cellBtnUnitClick(this.getAttribute('projectNo'),this.getAttribute('buildingNo'),this.getAttribute('unitNo'))");
                        cellU.Attributes.Add("onmouseout", "this.className='antb'");
                        cellU.Attributes.Add("onmouseover", "this.className='antb1'");
                        // Only bcolor, ColumnSpan, BackColor and Text of these cells reach the
                        // output; this value becomes the unit cell's background.
                        cellU.Attributes.Add("bcolor", "#D3F0FF");
                        unitRow.Cells.Add(cellU);
                        #region 循环单元户型明细
                        foreach (AlriLinDB.buildingUnitDetail buu in
                            roomList.Where(p => p.unitNo == bu.unitNo).ToList())
                        {
                            // lineFlag counts floors from the bottom and columnFlag from 1 within
                            // the unit. Example: rh = 8, lw = 2, lineFlag 1, columnFlag 2 gives
                            // Rows[7].Cells[3]. A lineFlag of 0 or above rh, or a column past rw,
                            // throws; two rooms on the same spot leave the later houseNo's text.
                            TableCell cell = table.Rows[rh - buu.lineFlag.Value].Cells[buu.columnFlag.Value + lw - 1];
                            // The room colour comes from the house state whose code equals the
                            // room's houseState; ColorConverter accepts colour names and "#RRGGBB"
                            // strings, and the raw string is kept in bcolor for the CSS
                            // background.
                            var hs = mHouseStateList.Where(p => p.code == buu.houseState).ToList();
                            if (hs.Count > 0)
                            {
                                ColorConverter converter = new ColorConverter();
                                object o = converter.ConvertFrom(hs[0].Color.ToString());
                                Color clr = (Color)o;
                                cell.BackColor = clr;
                                cell.Attributes.Add("bcolor", hs[0].Color.ToString());
                            }
                            else
                            {
                                // A room with no matching state gets an empty bcolor, so no
                                // background colour is written for it.
                                cell.Attributes.Add("bcolor", "");
                            }
                            cell.BorderWidth = 1;
                            cell.BorderColor = cellU.BackColor;
                            // Split on "[:]" this gives nine parts: [0] roomCode, [1] projectNo,
                            // [2] buildingsNo, [3] unitNo, [4] houseNo, [5] businessNo, [6]
                            // houseState, [7] businessFlag, [8] rowID; null fields become empty
                            // strings in the concatenation.
                            cell.Text = buu.roomCode + "[:]" + buu.projectNo + "[:]" + buu.buildingsNo + "[:]" + buu.unitNo + "[:]" + buu.houseNo + "[:]" + buu.businessNo + "[:]" + buu.houseState + "[:]" + buu.businessFlag + "[:]" + buu.rowID;
                            cell.Attributes.Add("projectNo", buu.projectNo);
                            cell.Attributes.Add("buildingNo", buu.buildingsNo);
                            cell.Attributes.Add("unitNo", buu.unitNo);
                            cell.Attributes.Add("houseNo", buu.houseNo);
                            cell.Attributes.Add("class", "antb");
                            cell.Attributes.Add("OnClick", "cellBtnUnitClick(this.getAttribute('projectNo'),this.getAttribute('buildingNo'),this.getAttribute('unitNo'))");
                            cell.Attributes.Add("onmouseout", "this.className='antb'");
                            cell.Attributes.Add("onmouseover", "this.className='antb1'");

                            cell.BorderWidth = 0;
                            cell.HorizontalAlign = HorizontalAlign.Center;
                            cell.VerticalAlign = VerticalAlign.Middle;

                        }
                        // Moves the column offset past this unit so the next unit's rooms start to
                        // its right.
                        lw += bu.columnCount.Value;
                        #endregion
                    }
                    table.Rows.Add(unitRow);
                    lw = 0;
                    int y = 1;
                    int ydc = unitList.Count();
                    // The title row spans all rw columns above the room grid.
                    string html = "<table width='100%' border='0' cellspacing='1' cellpadding='0' class='wintb2'><tr><td colspan='" + rw.ToString() + "' class='tbcol2'  >" + strWinname + "</td></tr>";
                    foreach (TableRow r in table.Rows)
                    {
                        html += "<tr>";
                        foreach (TableCell c in r.Cells)
                        {
                            string strRet = c.Text;
                            // Cells with no text are the prefilled fillers where no room was
                            // placed.
                            if (strRet == "")
                            {
                                html += "<td></td>";
                            }
                            else
                            {
                                string[] rets = strRet.Split(new string[] { "[:]" }, StringSplitOptions.None);
                                // The cell whose part [4] equals the session roomCode gets class
                                // "antbc" and loses the hover handlers; for a room part [4] is
                                // houseNo, for a unit it is the joined keys.
                                string strClass = Session["roomCode"] != null ? Session["roomCode"].ToString() == rets[4] ? "antbc" : "antb" : "antb";
                                string strOut = strClass == "antb" ? "onmouseout='this.className=\"antb\"' onmouseover='this.className=\"antb1\"'" : "";
                                // Unit cells get id rowID and a roomCode built from project,
                                // building and unit numbers, and their click passes the unit keys
                                // and the cell itself.
                                if (rets[5] == "&")
                                {
                                    html += "<td id='" + rets[6] + "' cntxt='t'  colspan='" + c.ColumnSpan + "'  style='border: 1px solid " + c.BackColor + "; background-color:" + c.Attributes["bcolor"].ToString() + ";' " +
                                        "roomCode='" + rets[1] + rets[2] + rets[3] + "' projectNo='" + rets[1] + "'  buildingNo='" + rets[2] + "'  unitNo='" + rets[3] + "'  houseNo='" + rets[4] + "' class='" + strClass + "'  " + strOut + "    onclick='cellBtnUnitClick(this.getAttribute(\"projectNo\"),this.getAttribute(\"buildingNo\"),this.getAttribute(\"unitNo\"),this)' >" + rets[0] + "</td>";
                                }
                                else
                                {

                                    // Room cells carry houseNo as roomCode and expose businessNo,
                                    // houseState and businessFlag both as attributes and as
                                    // literal arguments to cellBtnUnitDetailClick; double-click
                                    // calls dbcl.
                                    html += "<td cntxt='t' colspan='" + c.ColumnSpan + "'  style='border: 1px solid " + c.BackColor + "; background-color:" + c.Attributes["bcolor"].ToString() + ";' roomCode='" + rets[4] + "' id='" + rets[8] + "' projectNo='" + rets[1] + "'  buildingNo='" + rets[2] + "'  unitNo='" + rets[3] + "'  houseNo='" + rets[4] + "'  houseState='" + rets[6] + "' businessFlag='" + rets[7] + "' businessNo='" + rets[5] + "'  ondblclick='dbcl(this)' class='" + strClass + "'  " + strOut + "    onclick='cellBtnUnitDetailClick(this.getAttribute(\"projectNo\"),this.getAttribute(\"buildingNo\"),this.getAttribute(\"unitNo\"),this.getAttribute(\"houseNo\"),\"" + rets[5] + "\",\"" + rets[6] + "\",\"" + rets[7] + "\",this)' >" + rets[0] + "</td>";
                                }
                            }
                        }
                        html += "</tr>";
                    }
                    html += "</table>";
                    return html;
                }
            }
        }

        /// <summary>
        /// Expects "key:value" and splits at the first colon, so "buildingNo:3:A" stores "3:A"
        /// under buildingNo. A parameter without a colon makes Substring throw. The result stays
        /// "0" whatever is stored.
        /// </summary>
        protected void ASPxCallback_Session_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            e.Result = "0";
            if (string.IsNullOrEmpty(e.Result))
            {
                e.Result = "选择方法异常！";
            }
            string parameter = e.Parameter;
            int index = parameter.IndexOf(":");
            string key = parameter.Substring(0, index);
            string value = parameter.Substring(index + 1, parameter.Length - index - 1);
            // Only these four keys may be written to session; any other key is ignored.
            if (key != "projectNo" && key != "buildingNo" && key != "roomCode" && key != "roomNo")
                return;
            Session[key] = value;
            if (key == "roomNo")
            {
                // roomNo is mirrored into houseNo so both session keys hold the same value.
                Session["houseNo"] = value;
            }
        }

        /// <summary>
        /// Expects "projectNo:buildingNo" split at the first colon; the fields are set but session
        /// is not updated, so the next full page load still uses the session values.
        /// </summary>
        protected void ASPxCallback_loadRoom_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            string parameter = e.Parameter;
            int index = parameter.IndexOf(":");
            projectNo = parameter.Substring(0, index);
            buildingNo = parameter.Substring(index + 1, parameter.Length - index - 1);

            e.Result = loadUnitDetail();
        }

        protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Only the project is stored; a buildingNo already in session is left unchanged.
            Session["projectNo"] = ASPxComboBox1.SelectedItem.Value.ToString();
            Session["projectName"] = ASPxComboBox1.Text;
 
        }

        
        /// <summary>
        /// Sets houseState to strArg on the room whose houseNo is in the hidden field, saves it,
        /// and returns strArg. No matching room makes aa[0] throw; with several matches only the
        /// first is changed.
        /// </summary>
        protected string yldj(string strArg)
        {
            using (RenbeZoDataClassesDataContext smallDatabaseContext = new RenbeZoDataClassesDataContext())
            {
                var s_houseNo = hiddenHouseNo.Value.ToString();

                List<buildingUnitDetail> aa = (from p in smallDatabaseContext.buildingUnitDetail
                                               where p.houseNo == s_houseNo
                                               select p).ToList();
                aa[0].houseState = strArg;
                smallDatabaseContext.SubmitChanges();
                return strArg;
            }
        
        }
     
        /// <summary>
        /// "1" sets house state "01", "2" sets "02"; any other parameter leaves the result unset.
        /// </summary>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            switch (e.Parameter)
            {
                case "1":
                    e.Result = yldj("01");
                    break;
                case "2":
                    e.Result = yldj("02");
                    break;
                  
          
            }

        }

        /// <summary>
        /// Result "2" means no view row for this business number with item "0302", "1" means the
        /// total owed exceeds the total received, "0" otherwise; e.g. 5000 owed and 3000 received
        /// gives "1". The first check loads the whole view into memory before filtering.
        /// </summary>
        protected void ASPxCallback2_Callback1(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                IEnumerable<vi_houseLoans> vi_houseLoansListJY = (from p in db.vi_houseLoans.ToList()
                                                                  where p.businessNo .ToString() == e.Parameter
                                                                  && p.itemNo == "0302"
                                                                  select p);
                if (vi_houseLoansListJY.Count() == 0)
                {
                    e.Result = "2";
                    return;
                }
                vi_houseLoans h = db.vi_houseLoans.Where(p => p.businessNo.ToString() == e.Parameter  && p.itemNo=="0302").First();
                if (h.totleshouldMoney > h.totleacceptMoney)
                {
                    e.Result = "1";
                }
                else
                {
                    e.Result = "0";
                }
            }

        }

        /// <summary>
        /// Same check as ASPxCallback2_Callback1 but for item "0301": "2" for no row, "1" when the
        /// total owed exceeds the total received, "0" otherwise.
        /// </summary>
        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        { 
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                IEnumerable<vi_houseLoans> vi_houseLoansListJY = (from p in db.vi_houseLoans.ToList()
                                                                  where p.businessNo.ToString() == e.Parameter
                                                                  && p.itemNo == "0301"
                                                                  select p);
                if (vi_houseLoansListJY.Count() == 0)
                {
                    e.Result = "2";
                    return;
                }
                vi_houseLoans h = db.vi_houseLoans.Where(p => p.businessNo.ToString() == e.Parameter && p.itemNo == "0301").First();
                if (h.totleshouldMoney > h.totleacceptMoney)
                {
                    e.Result = "1";
                }
                else
                {
                    e.Result = "0";
                }
            }
        }
    }
}
