/*
 * Maintains the building units of one project and building, which are taken from the projectNo and
 * buildingNo cookies, in a DevExpress grid. Page_Load reads the cookies on every request and binds
 * the grid through loadUnitList. The grid's delete, update and insert events are cancelled, so the
 * grid does not apply them itself. Each handler makes the change through a LINQ to SQL data
 * context and then rebinds the list. A failed save sets an error caption on the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using AlriLin;
using AlriLinDB;
using DevExpress.Web.ASPxGridView;

namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideUnit : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            String projectNo = "", buildingNo = "", unitNo = "", roomNo = "";

            if (IsPostBack == false)
            { }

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

            // Binding runs on every request, postbacks included, so the grid has its rows before
            // its row events fire. The handlers bind again after their changes.
            loadUnitList(projectNo, buildingNo, unitNo);
        }

        /// <summary>
        /// Loads the buildingUnit rows whose projectNo and buildingsNo match, sorted by unitNo.
        /// unitNo is stored as a string, so it sorts as text: "10" comes before "2".
        /// </summary>
        private void loadUnitList(String projectNo, String buildingNo, String unitNo)
        {

            using (RenbeZoDataClassesDataContext dblinq = new RenbeZoDataClassesDataContext())
            {
                // ToList loads the rows before the using block disposes the context, so the grid
                // binds to objects already in memory.
                List<buildingUnit> t_buidlingUnit = dblinq.buildingUnit.Where(p => p.projectNo == projectNo && p.buildingsNo == buildingNo).OrderBy(p => p.unitNo).ToList();

                ASPxGV_buildingUnit.DataSource = t_buidlingUnit;
                ASPxGV_buildingUnit.DataBind();
            }
        }

        protected void ASPxGV_buildingUnit_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Cancelling stops the grid's own delete. The row is removed through the data context
            // below instead.
            e.Cancel = true;
            String projectNo = "", buildingNo = "";


            if (Request.Cookies["buildingNo"] != null)
            {
                buildingNo = Request.Cookies["buildingNo"].Value.ToString();

            }

            if (Request.Cookies["projectNo"] != null)
            {
                projectNo = Request.Cookies["projectNo"].Value.ToString();
            }
            RenbeZoDataClassesDataContext dblinq = new RenbeZoDataClassesDataContext();
            // The grid's rowID key is matched as text against each row's rowID. A key that matches
            // nothing leaves the list empty, and SubmitChanges then has nothing to send.
            List<buildingUnit > t_buildingUnit = dblinq.buildingUnit.Where(p => p.rowID.ToString() == e.Keys["rowID"].ToString()).ToList();
            if (t_buildingUnit.Count > 0)
            {
                dblinq.buildingUnit.DeleteAllOnSubmit(t_buildingUnit);
            }

            try
            {
                dblinq.SubmitChanges();
            }
            catch (Exception err)
            {
                // The list is still reloaded after a failure, so the grid keeps showing the row
                // that could not be deleted.
                ASPxGV_buildingUnit.Caption = "单元列表:数据删除失败！";
            }
            dblinq.Dispose();

            loadUnitList(projectNo, buildingNo, "");
        }

        protected void ASPxGV_buildingUnit_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            e.Cancel = true;
            string projectNo = "", buildingNo = "";

            if (Request.Cookies["buildingNo"] != null)
            {
                buildingNo = Request.Cookies["buildingNo"].Value.ToString();

            }

            if (Request.Cookies["projectNo"] != null)
            {
                projectNo = Request.Cookies["projectNo"].Value.ToString();
            }

            // The row is loaded again by its key, and the new cell values are copied onto it, so
            // SubmitChanges sends an update.
            using (RenbeZoDataClassesDataContext dblinq = new RenbeZoDataClassesDataContext())
            {
                List<buildingUnit> t_buildingUnit = dblinq.buildingUnit.Where(p => p.rowID.ToString() == e.Keys["rowID"].ToString()).ToList();
                if (t_buildingUnit.Count > 0)
                {
                    // int.Parse runs outside the try, so a blank or non-numeric count throws out
                    // of the handler before anything is saved.
                    t_buildingUnit[0].columnCount = int.Parse(e.NewValues["columnCount"].ToString());
                    t_buildingUnit[0].lineCount = int.Parse(e.NewValues["lineCount"].ToString());
                    // Note and roomNum may be left blank, and they are stored as null. unitName
                    // and unitNo have no null check, so a blank value throws.
                    t_buildingUnit[0].Note = e.NewValues["Note"] == null ? null : e.NewValues["Note"].ToString();
                    t_buildingUnit[0].roomNum = e.NewValues["roomNum"] == null ? null : e.NewValues["roomNum"].ToString();
                    t_buildingUnit[0].unitName = e.NewValues["unitName"].ToString();
                    t_buildingUnit[0].unitNo = e.NewValues["unitNo"].ToString();
                }

                try
                {
                    dblinq.SubmitChanges();
                }
                catch (Exception err)
                {
                    ASPxGV_buildingUnit.Caption = "单元列表:数据更新失败！";
                }
            }
            loadUnitList(projectNo, buildingNo, "");
        }

        protected void ASPxGV_buildingUnit_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            e.Cancel = true;
            string projectNo = "", buildingNo = "";

            if (Request.Cookies["buildingNo"] != null)
            {
                buildingNo = Request.Cookies["buildingNo"].Value.ToString();

            }

            if (Request.Cookies["projectNo"] != null)
            {
                projectNo = Request.Cookies["projectNo"].Value.ToString();
            }
            buildingUnit t_buildingUnit = new buildingUnit();
            // The key is made here as a new Guid, because the grid gives none for new rows.
            t_buildingUnit.rowID = Guid.NewGuid();
            // Project and building come from the cookies, not from the grid, so the new unit joins
            // the list that is being shown.
            t_buildingUnit.projectNo = projectNo;
            t_buildingUnit.buildingsNo = buildingNo;
            t_buildingUnit.columnCount = int.Parse(e.NewValues["columnCount"].ToString());
            t_buildingUnit.lineCount = int.Parse(e.NewValues["lineCount"].ToString());
            t_buildingUnit.Note = e.NewValues["Note"] == null ? null : e.NewValues["Note"].ToString();
            t_buildingUnit.roomNum = e.NewValues["roomNum"] == null ? null : e.NewValues["roomNum"].ToString();
            t_buildingUnit.unitName = e.NewValues["unitName"].ToString();
            t_buildingUnit.unitNo = e.NewValues["unitNo"].ToString();


            using (RenbeZoDataClassesDataContext dblinq = new RenbeZoDataClassesDataContext())
            {
                dblinq.buildingUnit.InsertOnSubmit(t_buildingUnit);
                try
                {
                    dblinq.SubmitChanges();
                    // The list is reloaded only after a successful save. On failure the grid keeps
                    // the rows bound in Page_Load.
                    loadUnitList(t_buildingUnit.projectNo, t_buildingUnit.buildingsNo, "");
                }

                catch (Exception err)
                {
                    ASPxGV_buildingUnit.Caption = "单元列表:数据保存失败！";
                }
            }
        }
    }
}
