/*
 * Shows one house record of a unit in a form, lets the user step to the previous or next house and
 * saves edited values back to the database. Page_Load reads the project, building, unit and room
 * identifiers from request cookies, fills the form through refreshData on the first request only,
 * and rebinds the holds combo box on every request. State that must survive postbacks lives in
 * myASPxHiddenField: refreshData writes the current rowID, houseNo and holdsName and the
 * neighbouring room numbers there. The prior, next and save handlers read them back. The prior and
 * next buttons also rewrite the roomNo cookie before redrawing, and picking a holds entry copies
 * that type's areas into the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxGridView;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting;
using DevExpress.Web.ASPxEditors;
using System.Collections.Generic;
using AlriLinDB;

namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideRoom : System.Web.UI.Page
    {
        #region----Load事件处理函数----

        /// <summary>
        /// Runs on every request; only the first request of the page fills the form, while
        /// postbacks rely on the button handlers to redraw it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Each identifier stays empty when its cookie is absent and is passed on to the
            // queries unchanged.
            string projectNo = "";
            string buildingNo = "";
            string unitNo = "";
            string roomNo = "";
            #region--初始化--
            // The hidden-field keys are created once, with empty values, so the Get and Set calls
            // in refreshData and the button handlers find them on later postbacks; the prior and
            // next buttons return early until refreshData stores a neighbour.
            if (!IsPostBack)
            {
                
                myASPxHiddenField.Add("rowID", "");
                myASPxHiddenField.Add("projectNo", "");
                myASPxHiddenField.Add("buildingNo", "");
                myASPxHiddenField.Add("unitNo", "");
                myASPxHiddenField.Add("houseNo", "");
                myASPxHiddenField.Add("nextRoomNo", "");
                myASPxHiddenField.Add("priorRoomNo", "");
                myASPxHiddenField.Add("holdsName", "");
            }
            
            #endregion--初始化--
            #region--参数传递--
            // The four identifiers come only from request cookies; the query string is not read.
            if (Request.Cookies["roomNo"] != null)
            {
                roomNo = Request.Cookies["roomNo"].Value.ToString();
            }
            if (Request.Cookies["unitNo"] != null)
            {
                unitNo = Request.Cookies["unitNo"].Value.ToString();
            }
            if (Request.Cookies["buildingNo"] != null)
            {
                buildingNo = Request.Cookies["buildingNo"].Value.ToString();
            }
            if (Request.Cookies["projectNo"] != null)
            {
                projectNo = Request.Cookies["projectNo"].Value.ToString();

            }
            #endregion--参数传递--
            // Limiting this to the first load keeps a postback from overwriting what the user
            // typed before the save or combo handlers run.
            if (!IsPostBack)
            refreshData(projectNo,buildingNo,unitNo,roomNo);
            // The combo list is rebound on every request, postbacks included, and always filtered
            // by the cookie's projectNo.
            loadHoldsTypeList(projectNo);
        }
        #endregion----Load事件处理函数----

        private void loadHoldsTypeList(string projectNo)
        {
            // ToList runs the query before the data context is disposed at the end of the using
            // block; the ordering by holdsNo is then done in memory.
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            { 
                ASPxCB_holdsName.DataSource = db.houseType.Where(p => p.projectNo == projectNo).ToList().OrderBy(p => p.holdsNo);
                ASPxCB_holdsName.DataBind();
            }
        }

        /// <summary>
        /// Ordered house numbers of the current unit, with its count and the position of the shown
        /// room; refreshData fills all three, and they last only for the current request.
        /// </summary>
        List<string> houseNoList;
        int houseCount;
        int houseIndex;

        //刷新界面显示数据
        private void refreshData(string projectNo, string buildingNo, string unitNo, string roomNo)
        {
            // One data context serves the neighbour lookups and the current-record query, and the
            // using block disposes it when refreshData ends.
            RenbeZoDataClassesDataContext sdm;
            //获取房屋总数
            sdm = new RenbeZoDataClassesDataContext();
            using (sdm)
            {
                //读取房屋编号列表
                houseNoList = sdm.buildingUnitDetail.Where(p => p.projectNo == projectNo && p.buildingsNo == buildingNo && p.unitNo == unitNo).OrderBy(p => p.houseNo).Select(p => p.houseNo).ToList();
                // The list is ordered by houseNo, so prior and next mean the neighbours in that
                // string order, not in any floor or room sequence.
                houseCount = houseNoList.Count;

                // IndexOf gives -1 when roomNo is not in the unit. For example, with [A101, A102,
                // A103] and roomNo A102 the index is 1, the prior is A101 and the next is A103;
                // for A103 the index is 2 and 3 < 3 fails, so there is no next.
                houseIndex = houseNoList.IndexOf(roomNo);
                string priorRoomMessage;
                //查询上一条记录是否存在
                if (houseIndex > 0)
                {
                    // The neighbour is looked up in houseDetail by houseNo alone; its name goes
                    // into the message and its houseNo into priorRoomNo for the prior button.
                    var priorRoomList = sdm.houseDetail.Where(p => p.houseNo == houseNoList[houseIndex - 1]).Select(p => new { p.houseName, p.houseNo }).ToList();
                    if (priorRoomList.Count > 0)
                    {
                        priorRoomMessage = "上一条:" + priorRoomList[0].houseName;
                        // The hidden field is only written when the neighbour has a detail row.
                        myASPxHiddenField.Set("priorRoomNo", priorRoomList[0].houseNo);
                        
                    }
                    else{
                        priorRoomMessage = "上一条:无";
                    }
                }
                else
                {
                    priorRoomMessage = "上一条:无";
                }
                  

                string nextRoomMessage;
                //查询下一条记录是否存在
                if ((houseIndex + 1) < houseCount)
                {
                    // This mirrors the prior lookup: the name goes into the message and the
                    // houseNo into nextRoomNo for the next button.
                    var nextRoomList = sdm.houseDetail.Where(p => p.houseNo == houseNoList[(houseIndex + 1)]).Select(p => new { p.houseName, p.houseNo }).ToList();
                    if (nextRoomList.Count > 0)
                    {
                        nextRoomMessage = "下一条:" + nextRoomList[0].houseName;
                        myASPxHiddenField.Set("nextRoomNo", nextRoomList[0].houseNo);
                    }
                    else
                    {
                        nextRoomMessage = "下一条:无";
                    }
                }
                else
                {
                    nextRoomMessage = "下一条:无";
                }

                //显示上一条和下一条提示信息
                ASPxHyperLink_message.Text = "[" + priorRoomMessage + "][" + nextRoomMessage + "]";

                #region----显示当前记录内容----
                // The current record is matched by houseNo alone, and only the first match is
                // shown.
                List<houseDetail> houseDetailList = sdm.houseDetail.Where(p => p.houseNo == roomNo).ToList();
                if (houseDetailList.Count == 0)
                {
                    // With no detail row, the message gains a middle part saying there is no
                    // current record and the method returns, so the form fields and the rowID and
                    // houseNo hidden values are left as they were.
                    ASPxHyperLink_message.Text = "[" + priorRoomMessage + "][当前记录信息:无][" + nextRoomMessage + "]";
                    return;
                }
                else
                {
                    //先清空上一条记录留下的内容
                    ASPxTB_layerNum.Text = "";
                    // Every optional field is blanked first, so a null column shows empty instead
                    // of the value left by the previously shown house.
                    ASPxCB_holdsName.Value = null;
                    myASPxHiddenField.Set("holdsName", "");
                    ASPxTB_buildArea.Text = "";
                    ASPxTB_estBuildArea.Text = "";
                    ASPxTB_estSetArea.Text = "";
                    ASPxTB_estSaleArea.Text = "";
                    ASPxTB_saleArea.Text = "";
                    ASPxTB_setArea.Text = "";
                    ASPxTB_publicArea.Text = "";
                    ASPxTB_balconyArea.Text = "";
                    ASPxTB_toward.Text = "";
                    ASPxTB_layerHight.Text = "";
                    ASPxTB_agentPrice.Text = "";
                    ASPxTB_salePrice.Text = "";
                    ASPxTB_Note.Text = "";
                    // rowID and houseNo go into the hidden field; ASPxBtn_save_Click later finds
                    // the record to update by this houseNo.
                    myASPxHiddenField.Set("rowID", houseDetailList[0].rowID);
                    myASPxHiddenField.Set("houseNo", houseDetailList[0].houseNo);
                    ASPxTB_houseName.Text = houseDetailList[0].houseName;
                    ASPxTB_roomCode.Text = houseDetailList[0].roomCode;

                    // Text columns are copied only when non-empty, and the nullable numeric
                    // columns below only when HasValue, so missing data keeps the blank set above.
                    if (!(string.IsNullOrEmpty(houseDetailList[0].layerNum)))
                    {
                        ASPxTB_layerNum.Text = houseDetailList[0].layerNum;
                    }
                    //holdsNo
                    if (!(string.IsNullOrEmpty(houseDetailList[0].holdsNo)))
                    {
                        // The combo box holds the code holdsNo, while the display name is kept
                        // separately in the hidden field because the save handler writes it back
                        // from there.
                        ASPxCB_holdsName.Value = houseDetailList[0].holdsNo;
                        myASPxHiddenField.Set("holdsName", houseDetailList[0].holdsName);
                    }
                    //buildArea
                    if (houseDetailList[0].buildArea.HasValue)
                    {
                        // Numbers are shown with the default ToString format of the current
                        // culture, which is also the form the save handler parses back.
                        ASPxTB_buildArea.Text = houseDetailList[0].buildArea.Value.ToString();
                    }
                    //estBuildArea
                    if (houseDetailList[0].estBuildArea.HasValue)
                    {
                        ASPxTB_estBuildArea.Text = houseDetailList[0].estBuildArea.Value.ToString();
                    }
                    //estSetArea
                    if (houseDetailList[0].estSetArea.HasValue)
                    {
                        ASPxTB_estSetArea.Text = houseDetailList[0].estSetArea.Value.ToString();
                    }
                    //estSaleArea
                    if (houseDetailList[0].estSaleArea.HasValue)
                    {
                        ASPxTB_estSaleArea.Text = houseDetailList[0].estSaleArea.Value.ToString();
                    }
                    //saleArea
                    if (houseDetailList[0].saleArea.HasValue)
                    {
                        ASPxTB_saleArea.Text = houseDetailList[0].saleArea.Value.ToString();
                    }
                    //setArea
                    if (houseDetailList[0].setArea.HasValue)
                    {
                        ASPxTB_setArea.Text = houseDetailList[0].setArea.Value.ToString();
                    }
                    //publicArea
                    if (houseDetailList[0].publicArea.HasValue)
                    {
                        ASPxTB_publicArea.Text = houseDetailList[0].publicArea.Value.ToString();
                    }
                    //balconyArea
                    if (houseDetailList[0].balconyArea.HasValue)
                    {
                        ASPxTB_balconyArea.Text = houseDetailList[0].balconyArea.Value.ToString();
                    }
                    //toward
                    if (!(string.IsNullOrEmpty(houseDetailList[0].toward)))
                    {
                        ASPxTB_toward.Text = houseDetailList[0].toward;
                    }
                    //layerHight
                    if (houseDetailList[0].layerHight.HasValue)
                    {
                        ASPxTB_layerHight.Text = houseDetailList[0].layerHight.Value.ToString();
                    }
                    //agentPrice
                    if (houseDetailList[0].agentPrice.HasValue)
                    {
                        ASPxTB_agentPrice.Text = houseDetailList[0].agentPrice.Value.ToString();
                    }
                    //salePrice
                    if (houseDetailList[0].salePrice.HasValue)
                    {
                        ASPxTB_salePrice.Text = houseDetailList[0].salePrice.Value.ToString();
                    }
                    //检查Note为空
                    if (!(string.IsNullOrEmpty(houseDetailList[0].Note)))
                    {
                        ASPxTB_Note.Text = houseDetailList[0].Note;
                    }
                }
                #endregion----显示当前记录内容----
            }
        }



        /// <summary>
        /// Copies the eight area figures of the chosen house type into the text boxes; floor
        /// height, prices, the note and the holdsName hidden value are not touched here.
        /// </summary>
        protected void ASPxCB_holdsName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without the projectNo cookie the selection change does nothing.
            if (Request.Cookies["projectNo"] != null)
            {
                string projectNo = Request.Cookies["projectNo"].Value.ToString();
                // The selected item's value is compared with houseType.holdsNo below.
                string holdsNo = (sender as DevExpress.Web.ASPxEditors.ASPxComboBox).SelectedItem.Value.ToString();

                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                { 
                    // Only the first type matching both the project and holdsNo is used; when none
                    // matches, the text boxes keep their current values.
                    houseType type = db.houseType.Where(p => p.projectNo == projectNo && p.holdsNo == holdsNo).ToList().FirstOrDefault();
                    if (type != null)
                    {
                        ASPxTB_buildArea.Text = type.buildArea.ToString();
                        ASPxTB_estBuildArea.Text = type.estBuildArea.ToString();
                        ASPxTB_estSetArea.Text = type.estSetArea.ToString();
                        ASPxTB_estSaleArea.Text = type.estSaleArea.ToString();
                        ASPxTB_saleArea.Text = type.saleArea.ToString();
                        ASPxTB_setArea.Text = type.setArea.ToString();
                        ASPxTB_publicArea.Text = type.publicArea.ToString();
                        ASPxTB_balconyArea.Text = type.balconyArea.ToString();
                    }
                }
            }
        }

       //下一条功能
        protected void ASPxBtn_next_Click(object sender, EventArgs e)
        {
            // nextRoomNo holds whatever the last refreshData stored; when it is still empty, no
            // next house was ever found and the click is ignored.
            string roomNo = myASPxHiddenField.Get("nextRoomNo").ToString();
            if (string.IsNullOrEmpty(roomNo))
            {
                return;
            }

            // The new roomNo cookie makes a later first load of the page open this room rather
            // than the one it started with.
            Response.Cookies["roomNo"].Value = roomNo;

            string projectNo = "";
            string buildingNo = "";
            string unitNo = "";
            if (Request.Cookies["unitNo"] != null)
            {
                unitNo = Request.Cookies["unitNo"].Value.ToString();
            }
            if (Request.Cookies["buildingNo"] != null)
            {
                buildingNo = Request.Cookies["buildingNo"].Value.ToString();
            }
            if (Request.Cookies["projectNo"] != null)
            {
                projectNo = Request.Cookies["projectNo"].Value.ToString();
            }
            // The combo is rebound before refreshData sets its value from the record, and
            // refreshData then recomputes both neighbours around the new room.
            loadHoldsTypeList(projectNo);
            refreshData(projectNo, buildingNo, unitNo, roomNo);
        }

       //上一条功能
        protected void ASPxBtn_prior_Click(object sender, EventArgs e)
        {
            // This is the same flow as the next button, but it uses priorRoomNo.
            string roomNo = myASPxHiddenField.Get("priorRoomNo").ToString();
            if (string.IsNullOrEmpty(roomNo))
            {
                return;
            }

            // The cookie is updated so a later first load of the page opens this room.
            Response.Cookies["roomNo"].Value = roomNo;

            string projectNo = "";
            string buildingNo = "";
            string unitNo = "";
            if (Request.Cookies["unitNo"] != null)
            {
                unitNo = Request.Cookies["unitNo"].Value.ToString();
            }
            if (Request.Cookies["buildingNo"] != null)
            {
                buildingNo = Request.Cookies["buildingNo"].Value.ToString();
            }
            if (Request.Cookies["projectNo"] != null)
            {
                projectNo = Request.Cookies["projectNo"].Value.ToString();
            }
            loadHoldsTypeList(projectNo);
            refreshData(projectNo, buildingNo, unitNo, roomNo);
        }

       //保存操作
        protected void ASPxBtn_save_Click(object sender, EventArgs e)
        {
            // houseNo is the value refreshData stored for the record currently shown.
            string houseNo = myASPxHiddenField.Get("houseNo").ToString();
            RenbeZoDataClassesDataContext sdm;
            sdm = new RenbeZoDataClassesDataContext();
            using (sdm)
            {
                List<houseDetail> houseList = sdm.houseDetail.Where(p => p.houseNo == houseNo).ToList();
                // When no detail row matches, nothing is saved and no message is shown. House
                // name, room code, floor number and note are not written back by this handler.
                if (houseList.Count > 0)
                {
                    //rowID
                    houseList[0].rowID = houseList[0].rowID;
                    //houseNo
                    houseList[0].houseNo = houseList[0].houseNo;
                    //holdsNo
                    houseList[0].holdsNo = Convert.ToString(ASPxCB_holdsName.Value);
                    //holdsName
                    houseList[0].holdsName = myASPxHiddenField.Get("holdsName").ToString();
                    //regDate
                    houseList[0].regDate = DateTime.Now;
                    //regPerson
                    houseList[0].regPerson = Session["UserName"].ToString();
                    //buildArea
                    double tempdoublevalue;
                    // Each numeric column is overwritten only when its text parses as a double:
                    // "12.5" stores 12.5, while empty or unparsable text leaves the stored value
                    // unchanged, so clearing a box does not null the column.
                    if (double.TryParse(ASPxTB_buildArea.Text, out tempdoublevalue))
                    {
                        houseList[0].buildArea = tempdoublevalue;
                    }
                    //estBuildArea
                    if (double.TryParse(ASPxTB_estBuildArea.Text, out tempdoublevalue))
                    {
                        houseList[0].estBuildArea = tempdoublevalue;
                    }
                    //estSetArea
                    if (double.TryParse(ASPxTB_estSetArea.Text, out tempdoublevalue))
                    {
                        houseList[0].estSetArea = tempdoublevalue;
                    }
                    //estSaleArea
                    if (double.TryParse(ASPxTB_estSaleArea.Text, out tempdoublevalue))
                    {
                        houseList[0].estSaleArea = tempdoublevalue;
                    }
                    //saleArea
                    if (double.TryParse(ASPxTB_saleArea.Text, out tempdoublevalue))
                    {
                        houseList[0].saleArea = tempdoublevalue;
                    }
                    //setArea
                    if (double.TryParse(ASPxTB_setArea.Text, out tempdoublevalue))
                    {
                        houseList[0].setArea = tempdoublevalue;
                    }
                    //publicArea
                    if (double.TryParse(ASPxTB_publicArea.Text, out tempdoublevalue))
                    {
                        houseList[0].publicArea = tempdoublevalue;
                    }
                    //balconyArea
                    if (double.TryParse(ASPxTB_balconyArea.Text, out tempdoublevalue))
                    {
                        houseList[0].balconyArea = tempdoublevalue;
                    }
                    //toward
                    if (ASPxTB_toward.Text != "")
                    {
                        // The direction text is written only when non-empty, so blanking it keeps
                        // the old value.
                        houseList[0].toward = ASPxTB_toward.Text;
                    }
                    //layerHight
                    if (double.TryParse(ASPxTB_layerHight.Text,out tempdoublevalue))
                    {
                        houseList[0].layerHight = tempdoublevalue;
                    }
                    //agentPrice
                    if (double.TryParse(ASPxTB_agentPrice.Text, out tempdoublevalue))
                    {
                        houseList[0].agentPrice = tempdoublevalue;
                    }
                    //salePrice
                    if (double.TryParse(ASPxTB_salePrice.Text, out tempdoublevalue))
                    {
                        houseList[0].salePrice = tempdoublevalue;
                    }

                    try
                    {
                        // SubmitChanges sends all the field assignments above in one call; on
                        // success the message is left as it was.
                        sdm.SubmitChanges();
                    }
                    catch (Exception)
                    {
                        // Any exception from the submit is caught and reported only through this
                        // message text.
                        ASPxHyperLink_message.Text = "保存失败！";
                    }
                }
            }
        }
    }
}
