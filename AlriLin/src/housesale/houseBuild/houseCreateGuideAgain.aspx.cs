/*
 * Edits one building and prepares its unit layout. On first load it fills three combos from code
 * dictionary lists and takes the project and building numbers from session, with fixed fallbacks
 * when they are missing. It then loads that building's stored values into the form. Grid events
 * add units with LINQ and block deleting a unit once any of its houses has a business number.
 * Callback 1 saves the form back to buildingBase. Callback 2 runs Pro_autoCreateBuildingLayout for
 * the building held in the client hidden field, then records project, building and a first-load
 * flag in session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows.Forms;

using DevExpress.Web;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Web.Configuration;
using System.Security.Principal;

using System.Drawing.Imaging;

using AlriLin.Common;

using DevExpress.XtraReports.Web;

using DrateNor;

using AlriLinDB;

namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideAgain : System.Web.UI.Page
    {
        public static System.Guid hyrowID;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                #region 在第一次加载时绑定combox
                AlriLin.Common.publicSysMethod bs = new AlriLin.Common.publicSysMethod();
                // Each combo gets the code dictionary entries for the named category: building
                // type, house type and layer count.
                ASPxCB_buildingType.DataSource = bs.returnCodeDictionaryList("楼栋类别");
                ASPxCB_buildingType.DataBind();

                ASPxCB_houseType.DataSource = bs.returnCodeDictionaryList("房屋类别");
                ASPxCB_houseType.DataBind();

                ASPxCB_layerCount.DataSource = bs.returnCodeDictionaryList("层数");
                ASPxCB_layerCount.DataBind();

                string projNo;

                // Without a project in session, the page falls back to a fixed project number. The
                // project text box and the query in loadBuilding both use this value.
                if (Session["projectNo"] == null)
                {
                    ASPxTB_ProjectNo.Text = "2012001";
                    projNo = "2012001";
                }
                else
                {
                    projNo = Session["projectNo"].ToString();
                    ASPxTB_ProjectNo.Text = projNo;
                }

                if (Session["projectName"] == null)
                {
                    ASPxTB_ProjectName.Text = "未选系统项目！";
                }
                else
                {
                    string s_projName = Session["projectName"].ToString();
                    ASPxTB_ProjectName.Text = s_projName;
                }
                string buildNo;
                if (Session["buildingNo"] == null)
                {
                    buildNo = "001";
                }
                else
                {
                    buildNo = Session["buildingNo"].ToString();
                }


                // Only the first tab is shown at first; the second tab is hidden on the client.
                ASPxPageControl1.TabPages[0].ClientVisible = true;
                ASPxPageControl1.TabPages[1].ClientVisible = false;

                //开始加载楼栋数据
                this.loadBuilding(projNo, buildNo);

                string s_operateType = Request.QueryString["rowID"];
                regPerson.Text = Top.loginPersonName;
                #endregion
            }
        }    

        /// <summary>
        /// Copies the first buildingBase row that matches both project and building number into the
        /// form. If no row matches, the fields keep whatever they already held.
        /// </summary>
        private void loadBuilding(string projectNo,string buildingNo)
        {
            using (RenbeZoDataClassesDataContext dao = new RenbeZoDataClassesDataContext())
            {
                var list =
                    from p in dao.buildingBase
                    where p.projectNo == projectNo && p.buildingsNo == buildingNo
                    select p;
                List<buildingBase> lstNew = list.ToList();
                if (lstNew.Count > 0)
                {
                    ASPxTB_buildingName.Text = lstNew[0].buildingsName;
                    ASPxTB_buildingNo.Text = lstNew[0].buildingsNo;
                    ASPxTB_ProjectNo.Text = lstNew[0].projectNo;
                    ASPxTB_startLayer.Text = lstNew[0].startLayer.ToString();
                    ASPxCB_buildingType.Value = lstNew[0].buildingType;
                    ASPxCB_houseType.Value = lstNew[0].houseType;
                    ASPxCB_layerCount.Value = lstNew[0].layerCount;
                    ASPxMemo_Note.Text = lstNew[0].Note;
                }
            }
        }



        protected void grid1_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // Cancelling the grid's own insert means the row is written only by the LINQ code
            // below.
            e.Cancel = true;

            buildingUnit newrow = new buildingUnit();
            newrow.rowID = Guid.NewGuid();
            newrow.projectNo = ASPxTB_ProjectNo.Text;
            // The building number comes from the client hidden field, not from the building number
            // text box, so the client must have set "buildingNo" before inserting.
            newrow.buildingsNo = ASPxHiddenField1.Get("buildingNo").ToString();

            // int.Parse throws when a count is empty or not a whole number. unitName and unitNo
            // throw on null, while Note and roomNum may be null.
            newrow.columnCount = int.Parse(e.NewValues["columnCount"].ToString());
            newrow.lineCount = int.Parse(e.NewValues["lineCount"].ToString());
            newrow.Note = e.NewValues["Note"] == null ? null : e.NewValues["Note"].ToString();
            newrow.roomNum = e.NewValues["roomNum"] == null ? null : e.NewValues["roomNum"].ToString();
            newrow.unitName = e.NewValues["unitName"].ToString();
            newrow.unitNo = e.NewValues["unitNo"].ToString();

            using (RenbeZoDataClassesDataContext dao = new RenbeZoDataClassesDataContext())
            {
                dao.buildingUnit.InsertOnSubmit(newrow);
                try
                {
                    dao.SubmitChanges();
                }
                catch (Exception ex)
                {
                    // A failed save is shown only in the grid caption; the exception is not passed
                    // on.
                    grid1.Caption = "单元列表:数据保存失败！";
                }
            }
        }

        protected void grid1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
        }

        //grid控件删除数据时触发
        protected void grid1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // The check uses the deleted row's own project, building and unit numbers.
            string s_projNo = e.Values["projectNo"].ToString();
            string s_buildNo = e.Values["buildingsNo"].ToString();
            string s_unitNo = e.Values["unitNo"].ToString();
            using (RenbeZoDataClassesDataContext dao = new RenbeZoDataClassesDataContext())
            {
                var list =
                    from p in dao.buildingUnitDetail
                    where p.projectNo == s_projNo && p.buildingsNo == s_buildNo && p.unitNo == s_unitNo && p.businessNo != null
                    select p;
                List<buildingUnitDetail> s_list = list.ToList();
                // One house in the unit that has a businessNo is enough to cancel the delete.
                // Otherwise the grid's own delete goes ahead.
                if(s_list.Count>0)
                {
                    grid1.Caption = "该单元下存在发生业务的房屋，不允许删除单元！";
                    e.Cancel = true;
                }
            }
        }

        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // The row to update is found by the project and building numbers shown in the text
            // boxes, not by session values.
            string s_projnumber = ASPxTB_ProjectNo.Text;
            string s_buildingNo = ASPxTB_buildingNo.Text;

            e.Result = "0";

            using (RenbeZoDataClassesDataContext dao = new RenbeZoDataClassesDataContext())
            {
                var list =
                    from p in dao.buildingBase
                    where p.projectNo == s_projnumber && p.buildingsNo == s_buildingNo
                    select p;

                List<buildingBase> newList = list.ToList();

                if (newList.Count == 0)
                {
                    // The client receives this message text, instead of a building number, when no
                    // buildingBase row matches.
                    e.Result = "未找到待保存数据";
                    
                }
                else
                {
                    newList[0].buildingsName = ASPxTB_buildingName.Text;
                    // Value.ToString() throws if a combo has no selection. That exception is not
                    // caught, because the try block starts later.
                    newList[0].buildingType = ASPxCB_buildingType.Value.ToString();
                    newList[0].houseType = ASPxCB_houseType.Value.ToString();
                    newList[0].layerCount = ASPxCB_layerCount.Value.ToString();
                    newList[0].Note = ASPxMemo_Note.Text;
                    newList[0].regDate = System.DateTime.Now;
                    newList[0].regPerson = Top.loginPersonName;
                    int n_startLayer;
                    // A start layer that is not an integer is saved as 1. For example, "5" is
                    // stored as 5, but "" or "abc" is stored as 1.
                    if (int.TryParse(ASPxTB_startLayer.Text, out n_startLayer))
                    {
                        newList[0].startLayer = n_startLayer;
                    }
                    else
                    {
                        newList[0].startLayer = 1;
                    }
                    try
                    {
                        dao.SubmitChanges();
                        // Session is updated only after a successful save. The client then gets
                        // the building number on success or "f" on failure.
                        Session["buildingNo"] = s_buildingNo;
                        e.Result = s_buildingNo;
                    }
                    catch(Exception ex)
                    {
                        e.Result = "f";
                    }


                  
                }
            }
        }

        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            e.Result = "0";
            // A project number in session takes priority over the text box, whose value is used
            // only when session has none.
            string projectNo = Session["projectNo"] == null ? ASPxTB_ProjectNo.Text : Session["projectNo"].ToString();
            string buildingno = ASPxHiddenField1.Get("buildingNo").ToString();
            using (RenbeZoDataClassesDataContext dao = new RenbeZoDataClassesDataContext())
            {
                // The stored procedure builds the layout for this project and building; the
                // callback result stays "0" whatever it does.
                dao.Pro_autoCreateBuildingLayout(projectNo, buildingno);
            }
            // These session values, including firstLoadRoomLayout set to "1", are written after
            // the procedure returns without throwing.
            Session["projectNo"] = projectNo;
            Session["buildingNo"] = buildingno;
            Session["firstLoadRoomLayout"] = "1";


          
        }
    }
}
