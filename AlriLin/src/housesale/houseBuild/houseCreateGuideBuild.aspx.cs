/*
 * Code-behind for a page that maintains building records through a DevExpress grid. The grid's
 * insert and update events copy the edit-form template controls into the row's new values, and
 * insert also stamps a fresh GUID key, the login person and the current time. A client callback
 * with parameter "2" deletes the last selected grid row and its first linked image record. It then
 * removes that image file and runs a stored procedure keyed by the project and building numbers. A
 * second callback stores a chosen row's ID in session, and a popup menu toggles grid panels or
 * exports the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Export;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using System.Data.Linq;
using AlriLinDB;
using DevExpress.Data.PivotGrid;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxCallback;

namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideBuild : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Finds each edit-form template control by its ID and writes its Text into NewValues under
        /// the same field name, so the update uses what the user typed; combo boxes contribute
        /// their displayed text.
        /// </summary>
        protected void grid1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            ASPxGridView gridView = (ASPxGridView)sender;
            DevExpress.Web.ASPxEditors.ASPxTextBox project = (DevExpress.Web.ASPxEditors.ASPxTextBox)gridView.FindEditFormTemplateControl("projectNo");
            DevExpress.Web.ASPxEditors.ASPxTextBox codeno = (DevExpress.Web.ASPxEditors.ASPxTextBox)gridView.FindEditFormTemplateControl("buildingsNo");
            DevExpress.Web.ASPxEditors.ASPxTextBox name = (DevExpress.Web.ASPxEditors.ASPxTextBox)gridView.FindEditFormTemplateControl("buildingsName");
            DevExpress.Web.ASPxEditors.ASPxComboBox type = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("buildingType");
            DevExpress.Web.ASPxEditors.ASPxComboBox laycount = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("layerCount");
            DevExpress.Web.ASPxEditors.ASPxComboBox housetype = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("houseType");
            DevExpress.Web.ASPxEditors.ASPxComboBox randMode = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("randMode");
            DevExpress.Web.ASPxEditors.ASPxTextBox url = (DevExpress.Web.ASPxEditors.ASPxTextBox)gridView.FindEditFormTemplateControl("JPGurl");
            DevExpress.Web.ASPxEditors.ASPxMemo note = (DevExpress.Web.ASPxEditors.ASPxMemo)gridView.FindEditFormTemplateControl("Note");
            DevExpress.Web.ASPxEditors.ASPxDateEdit regdate = (DevExpress.Web.ASPxEditors.ASPxDateEdit)gridView.FindEditFormTemplateControl("regDate");
            e.NewValues["projectNo"] = project.Text;
            e.NewValues["buildingsNo"] = codeno.Text;
            e.NewValues["buildingsName"] = name.Text;
            e.NewValues["buildingType"] = type.Text;
            e.NewValues["layerCount"] = laycount.Text;
            e.NewValues["houseType"] = housetype.Text;
            e.NewValues["randMode"] = randMode.Text;
            e.NewValues["JPGurl"] = url.Text;
            e.NewValues["Note"] = note.Text; //备注;
        }
        /// <summary>
        /// Same control-to-field copy as the update handler, plus the fields set only here: a new
        /// GUID as rowID, and the registering person and time, which the update handler does not
        /// set.
        /// </summary>
        protected void grid1_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            ASPxGridView gridView = (ASPxGridView)sender;
            DevExpress.Web.ASPxEditors.ASPxTextBox project = (DevExpress.Web.ASPxEditors.ASPxTextBox)gridView.FindEditFormTemplateControl("projectNo");
            DevExpress.Web.ASPxEditors.ASPxTextBox codeno = (DevExpress.Web.ASPxEditors.ASPxTextBox)gridView.FindEditFormTemplateControl("buildingsNo");
            DevExpress.Web.ASPxEditors.ASPxTextBox name = (DevExpress.Web.ASPxEditors.ASPxTextBox)gridView.FindEditFormTemplateControl("buildingsName");
            DevExpress.Web.ASPxEditors.ASPxComboBox type = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("buildingType");
            DevExpress.Web.ASPxEditors.ASPxComboBox laycount = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("layerCount");
            DevExpress.Web.ASPxEditors.ASPxComboBox housetype = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("houseType");
            DevExpress.Web.ASPxEditors.ASPxComboBox randMode = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("randMode");
            DevExpress.Web.ASPxEditors.ASPxTextBox url = (DevExpress.Web.ASPxEditors.ASPxTextBox)gridView.FindEditFormTemplateControl("JPGurl");
            DevExpress.Web.ASPxEditors.ASPxMemo note = (DevExpress.Web.ASPxEditors.ASPxMemo)gridView.FindEditFormTemplateControl("Note");
            e.NewValues["rowID"] = System.Guid.NewGuid();
            e.NewValues["projectNo"] = project.Text;
            e.NewValues["buildingsNo"] = codeno.Text;
            e.NewValues["buildingsName"] = name.Text;
            e.NewValues["buildingType"] = type.Text;
            e.NewValues["layerCount"] = laycount.Text;
            e.NewValues["houseType"] = housetype.Text;
            e.NewValues["randMode"] = randMode.Text;
            e.NewValues["JPGurl"] = url.Text;
            e.NewValues["regPerson"] = Top.loginPersonName;
            e.NewValues["regDate"] = System.DateTime.Now;
            e.NewValues["Note"] = note.Text; //备注;

        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Parameter "2" runs the delete, "0" is accepted and does nothing, and any other value
            // falls through the switch untouched.
            switch (e.Parameter)
            {
                case "2":  //删除方法
                    deleteMethod(e.Parameter);
                    break;
                case "0":

                    break;


            }
        }
        //将该行的rowID存入session
        protected void ASPxCallback2_Callback(object source, CallbackEventArgs e)
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext DB = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                try
                {
                    // First throws when no buildingBase row's rowID text equals the parameter; the
                    // catch then absorbs it and Session["rowID"] keeps whatever it held before.
                    AlriLinDB.buildingBase model = DB.buildingBase.First(p => p.rowID.ToString() == e.Parameter);
                    Session["rowID"] = model.rowID.ToString();
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Works from the grid's current selection rather than its argument. Returns null when
        /// nothing is selected, "a" when the selected row no longer exists, "d" after the delete
        /// committed, and "e" when the commit or the follow-up procedure threw.
        /// </summary>
        protected string deleteMethod(string rid)
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext DB = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                List<Object> lr = grid1.GetSelectedFieldValues("rowID").ToList();
                List<Object> lp = grid1.GetSelectedFieldValues("projectNo").ToList();
                List<Object> lb = grid1.GetSelectedFieldValues("buildingsNo").ToList();
                if (lr.Count == 0)
                    return null;
                // Only the last selected row is deleted: with three rows selected, index 2 is used
                // and the other two stay.
                string s_rowid = lr[lr.Count - 1].ToString(); //2013-10-19改为拿最后一个元素的key;
                if (lp.Count == 0 || lb.Count == 0)
                    return null;

                // Project and building number are taken from the same last position and later form
                // the key for the stored procedure.
                string s_project = lp[lp.Count - 1].ToString();
                string s_build = lb[lb.Count - 1].ToString();
                // Both queries are deferred and run at ToList; rowID is compared as text, so
                // s_rowid must equal the GUID's string form.
                var qb = from p in DB.buildingBase
                         where p.rowID.ToString() == s_rowid
                         select p;
                var q = from p in DB.uploadFileImage
                        where p.YWrowID.ToString() == s_rowid
                        select p;
                List<AlriLinDB.buildingBase> Lqb = qb.ToList();
                if (Lqb.Count == 0)
                {
                    return "a";
                }

                // Only the first match is marked, and nothing leaves the database until
                // SubmitChanges.
                DB.buildingBase.DeleteOnSubmit(Lqb[0]);

                List<AlriLinDB.uploadFileImage> lq = q.ToList();
                // At most one linked image record is removed: the first whose YWrowID equals the
                // building's key.
                if (lq.Count != 0)
                {
                    DB.uploadFileImage.DeleteOnSubmit(lq[0]);
                }
                try
                {
                    // Row and image-record deletions are sent together; the file on disk is
                    // touched only after this succeeds, so a failed commit leaves the file in
                    // place.
                    DB.SubmitChanges();
                    if (lq.Count != 0)
                    {
                        // The stored directory and file name are joined as they are, so the full
                        // path depends on logoAbsolutePath ending with a separator.
                        string path = lq[0].logoAbsolutePath + lq[0].logoNewName;
                        try
                        {
                            // A failure here is caught, so the database delete still counts as
                            // done and the stored procedure still runs.
                            AlriLinDB.uploadfile.DeleteFile(path);
                       
                        }
                        catch (System.Exception e)
                        {
                        
                        }
                    }
                    //同时删除配置的装修
                    string s_sql = "exec pro_deleteProject '" + (s_project + s_build).Replace("'", "''") + "','删除楼栋'";
                    // The procedure gets project and building numbers joined with no separator,
                    // with single quotes doubled for the SQL literal: project "P1" and building
                    // "B'2" give 'P1B''2'. An exception from this call lands in the outer catch
                    // and returns "e" even though the rows are already deleted.
                    int i_sql = DBUtility.DbHelperSQL.ExecuteSql(s_sql);
                    if (i_sql < 0)
                    { 
                    }
                    return "d";
                }
                catch
                {
                    return "e";
                }


            }
        }

        protected void ASPxPopupMenu1_ItemClick(object sender, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Each item name is checked on its own, and a name matching none of them changes
            // nothing.
            if (e.Item == null)
                return;
            if (e.Item.Name == "trueGroup")
            {
                grid1.Settings.ShowGroupPanel = true;
            }
            if (e.Item.Name == "falseGroup")
            {
                grid1.Settings.ShowGroupPanel = false;
            }

            if (e.Item.Name == "trueFilter")
            {
                grid1.Settings.ShowFilterRow = true;
            }
            if (e.Item.Name == "falseFilter")
            {
                grid1.Settings.ShowFilterRow = false;
            }
            if (e.Item.Name == "exportXLS")
            {
                // The exporter writes its grid's data into the response as a download, in place of
                // the normal page output.
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }

        }
    }
}
