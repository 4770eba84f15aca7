/*
 * Drives a two-tab wizard that registers a building under the current project and then lays out
 * its units and rooms. Page_Load fills the lookup combo boxes and the project fields from the
 * session, on the first request only. Later work arrives through DevExpress callbacks.
 * ASPxCallback1 inserts a buildingBase row with the next three-digit number, plus a placeholder
 * image record. ASPxCallback2 passes the project and building numbers to a stored procedure that
 * builds the layout, and ASPxCallback3 deletes a selected unit. The session keys projectNo and
 * buildingNo carry the chosen project and building between these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.Linq;
using AlriLinDB;
using AlriLin.Common;

namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuide : System.Web.UI.Page
    {
         /// <summary>
         /// Holds the rowID of the most recently created building; being static, it is one value
         /// for the whole application, not one per user or per page.
         /// </summary>
         public static Guid hyrowID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; postbacks and callbacks keep the controls'
            // state, so the combo boxes are not rebound.
            if (!IsPostBack)
            {
                publicSysMethod ps = new publicSysMethod();

                ASPxCB_buildingType.DataSource = ps.returnCodeDictionaryList("楼栋类别");
                ASPxCB_buildingType.DataBind();

                ASPxCB_houseType.DataSource = ps.returnCodeDictionaryList("房屋类别");
                ASPxCB_houseType.DataBind();

                ASPxCB_layerCount.DataSource = ps.returnCodeDictionaryList("层数");
                ASPxCB_layerCount.DataBind();

                // Without a project in the session, the number box falls back to a fixed default,
                // so later inserts still have a project number.
                if (Session["projectNo"] == null)
                {
                    ASPxTB_ProjectNo.Text = "2012001";
                }
                else
                {
                    string s_projectNo = Session["projectNo"].ToString();
                    ASPxTB_ProjectNo.Text = s_projectNo;
                }


                if (Session["projectName"] == null)
                {
                    ASPxTB_ProjectName.Text = "未选系统项目！";
                }
                else
                {
                    string projectName = Session["projectName"].ToString();
                    ASPxTB_ProjectName.Text = projectName;
                }

                // Only the building tab shows at first; the unit tab is meant to appear once a
                // building is saved.
                ASPxPageControl1.TabPages[0].ClientVisible = true;
                ASPxPageControl1.TabPages[1].ClientVisible = false;

                string rowID = Request.QueryString["rowID"];//从项目谈判进入
                regPerson.Text = Top.loginPersonName;
            }
        }

        /// <summary>
        /// Binds grid1 to the units of one building, ordered by unitNo.
        /// </summary>
        private void loadBuildingUnit(string projectNo, string buildingNo)
        {
            using (RenbeZoDataClassesDataContext renbezo = new RenbeZoDataClassesDataContext())
            {
                var list1 = from p in renbezo.buildingUnit
                            where p.projectNo == projectNo && p.buildingsNo == buildingNo
                            orderby p.unitNo
                            select p;

                List<buildingUnit> result = list1.ToList<buildingUnit>();
                grid1.DataSource = result;
                grid1.DataBind();
            }
        }

        protected void deleteRow()
        {
            using (RenbeZoDataClassesDataContext renbeZo = new RenbeZoDataClassesDataContext())
            {
                // Only the last selected rowID is used, so one call deletes at most one unit even
                // when several rows are selected.
                List<object> data = grid1.GetSelectedFieldValues("rowID").ToList();

                if (data.Count > 0)
                {
                    string s_rowID = data[data.Count - 1].ToString();
                    buildingUnit raffectUnit = new buildingUnit();
                    // Matches by comparing the Guid as text with the selected value's string form;
                    // if nothing matches, nothing is deleted.
                    var list1 = from p in renbeZo.buildingUnit
                                where p.rowID.ToString() == s_rowID
                                select p;

                    List<buildingUnit> result = list1.ToList<buildingUnit>();
                    if (result.Count == 0)
                    {
                        return;
                    }
                    raffectUnit = result[0];
                    renbeZo.buildingUnit.DeleteOnSubmit(raffectUnit);
                    renbeZo.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Expands each unit of the building into a lineCount by columnCount grid of rooms, with
        /// one buildingUnitDetail and one houseDetail per cell, all sent in a single SubmitChanges.
        /// </summary>
        private void createUnitDetail(string projectNo, string projectName, string buildingName, string buildingNo)
        {
            using (RenbeZoDataClassesDataContext renbezo = new RenbeZoDataClassesDataContext())
            {
                var list1 = from p in renbezo.buildingUnit
                            where p.projectNo == projectNo && p.buildingsNo == buildingNo
                            orderby p.unitNo
                            select p;

                List<buildingUnit> list = list1.ToList<buildingUnit>();

                List<buildingUnitDetail> listUnitDetail = new List<buildingUnitDetail>();
                List<houseDetail> listHouseDetail = new List<houseDetail>();
                foreach (buildingUnit b in list)
                {
                    for (int i = 1; i <= b.lineCount; i++)
                    {
                        for (int j = 1; j <= b.columnCount; j++)
                        {
                            string room = i.ToString() + j.ToString().PadLeft(2, '0');
                            buildingUnitDetail ud = new buildingUnitDetail();
                            ud.rowID = Guid.NewGuid();
                            ud.projectNo = projectNo;
                            ud.buildingsNo = buildingNo;
                            ud.unitNo = b.unitNo;
                            // houseNo joins the project, building and unit numbers with the room
                            // code, e.g. project P, building 001, unit U and room 305 give
                            // P001U305.
                            ud.houseNo = b.projectNo + b.buildingsNo + b.unitNo + room;
                            ud.houseState = "01";//未选
                            ud.roomCode = room;
                            ud.lineFlag = i;
                            ud.columnFlag = j;
                            listUnitDetail.Add(ud);

                            houseDetail hd = new houseDetail();
                            hd.rowID = Guid.NewGuid();
                            hd.projectNo = projectNo;
                            hd.buildingsNo = buildingNo;
                            hd.unitNo = b.unitNo;
                            hd.houseNo = b.projectNo + b.buildingsNo + b.unitNo + room;
                            hd.roomCode = room;

                            hd.houseName = projectName + buildingName + b.unitName + room + "号";
                            listHouseDetail.Add(hd);
                        }
                    }
                }
                renbezo.buildingUnitDetail.InsertAllOnSubmit(listUnitDetail);
                renbezo.houseDetail.InsertAllOnSubmit(listHouseDetail);

                // A failed insert is not rethrown; it only changes the grid caption, and
                // SubmitChanges runs in one transaction, so none of the batch is kept.
                try
                {
                    renbezo.SubmitChanges();
                }
                catch (Exception)
                {
                    grid1.Caption = "单元列表:房屋布局创建失败！";
                }
            }
        }
        /// <summary>
        /// Returns "0" by default, a limit message when the registration cap is reached, the new
        /// building number on success, or "f" when saving fails; the client acts on that string.
        /// </summary>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {

            e.Result = "0";
            string s_projectNo = ASPxTB_ProjectNo.Text;

            buildingBase newBuilding = new buildingBase();
            newBuilding.projectNo = s_projectNo;
            using (RenbeZoDataClassesDataContext renbeZo = new RenbeZoDataClassesDataContext())
            {
                // buildNoReg caps registrations: the count of all buildingBase rows, across every
                // project, is compared with it as text, and insertion stops once they are equal.
                if (Session["buildNoReg"] != null)
                {
                    List<buildingBase> list2 = renbeZo.buildingBase.ToList<buildingBase>();
                    if (list2.Count.ToString() == Session["buildNoReg"].ToString())
                    {
                        e.Result = "超注册限制";
                        return;
                    }
                }

                // Building numbers sort as strings; zero padding to three digits keeps that order
                // numeric up to 999.
                var list = from p in renbeZo.buildingBase
                           where p.projectNo == s_projectNo
                           orderby p.buildingsNo
                           select p;
                List<buildingBase> result = list.ToList<buildingBase>();
                if (result.Count == 0)
                {
                    newBuilding.buildingsNo = "001";
                }
                else
                {
                    string nowbuildNo = result[result.Count - 1].buildingsNo;
                    // The next number is the highest existing one plus one, padded again: "007"
                    // becomes "008"; a non-numeric buildingsNo makes int.Parse throw.
                    newBuilding.buildingsNo = (int.Parse(nowbuildNo) + 1).ToString().PadLeft(3, '0');
                }

                newBuilding.buildingsName = ASPxTB_buildingName.Text;
                newBuilding.buildingType = ASPxCB_buildingType.SelectedItem.Value.ToString();
                newBuilding.houseType = ASPxCB_houseType.SelectedItem.Value.ToString();
                newBuilding.layerCount = ASPxCB_layerCount.SelectedItem.ToString();
                newBuilding.Note = ASPxMemo_Note.Text;

                int temint;
                // A blank or non-numeric start floor defaults to 1.
                if (int.TryParse(ASPxTB_startLayer.Text, out temint))
                {
                    newBuilding.startLayer = temint;
                }
                else
                {
                    newBuilding.startLayer = 1;
                }
                newBuilding.regDate = DateTime.Now;
                newBuilding.regPerson = Top.loginPersonName;

                newBuilding.rowID = Guid.NewGuid();
                renbeZo.buildingBase.InsertOnSubmit(newBuilding); 
                //临时住家图片
                uploadFileImage up = new uploadFileImage();
                // The image row is linked to the new building through YWrowID, so the building has
                // a picture before one is uploaded.
                up.logoRelativePath = "/image/";
                up.logoNewName = "sysimg07.png";
                up.rowID = Guid.NewGuid();
                hyrowID = newBuilding.rowID;
                up.YWrowID = newBuilding.rowID.ToString();
                newBuilding.regDate = DateTime.Now;
                renbeZo.uploadFileImage.InsertOnSubmit(up); 
                try
                {
                    // Both inserts share one SubmitChanges, so the building and its image row are
                    // saved or rejected together; the number reaches the text box and session only
                    // after success.
                    renbeZo.SubmitChanges();
                    ASPxTB_buildingNo.Text = newBuilding.buildingsNo;
                    Session["buildingNo"] = newBuilding.buildingsNo;
                    e.Result = newBuilding.buildingsNo;
                    ASPxPageControl1.TabPages[0].Visible = false;
                    ASPxPageControl1.TabPages[1].Visible = true;
                    ASPxPageControl1.ActiveTabIndex = 1;
                }
                catch (Exception)
                {
                    e.Result = "f";
                }
            }
        }

        /// <summary>
        /// Prefers the session project over the text box and reads the building number the client
        /// stored in ASPxHiddenField1. It leaves layout generation to the
        /// Pro_autoCreateBuildingLayout stored procedure, and e.Result stays "0".
        /// </summary>
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            e.Result = "0";
            string projectNo = Session["projectNo"] == null ? ASPxTB_ProjectNo.Text : Session["projectNo"].ToString();
            string buildingNo = ASPxHiddenField1.Get("buildingNo").ToString();
            using (RenbeZoDataClassesDataContext renbeZo = new RenbeZoDataClassesDataContext())
            {
                renbeZo.Pro_autoCreateBuildingLayout(projectNo, buildingNo);
            }

            // The session values, including the firstLoadRoomLayout flag, are set only after the
            // procedure returns.
            Session["projectNo"] = projectNo;
            Session["buildingNo"] = buildingNo;
            Session["firstLoadRoomLayout"] = "1";
        }

        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Only parameter "2" does anything, deleting the selected unit; any other value is
            // ignored and no result is set.
            string para = e.Parameter;
            switch (para)
            {
                case "2":
                    deleteRow();
                    break;
            }
        }
               
       
    }
}
