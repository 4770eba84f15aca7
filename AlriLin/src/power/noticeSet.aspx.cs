/*
 * Page code-behind for a notice list grid with a detail grid of uploaded images. A client callback
 * passes a notice row ID to `delete`, which removes the notice and its linked upload and project
 * rows, then deletes the stored files. Detail-grid row deletion removes only the image's file on
 * disk. A popup menu toggles grid panels or exports the grid.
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
using AlriLinDB;
namespace AlriLin.power
{
    public partial class noticeSet :System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns "t" on success and "f" on any exception. The database rows are committed before
        /// any file is deleted, so a failing file delete still returns "f" after the rows are gone.
        /// </summary>
        protected string delete(String rid)
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                try
                {
                    var uploads = db.uploadFileImage.Where(p => p.YWrowID.ToString() == rid).ToList();
                    db.uploadFileImage.DeleteAllOnSubmit(uploads);
                    // `First` throws when no notice matches. Nothing has been submitted yet, so
                    // the caller gets "f" and no rows change.
                    var notice = db.notice.First(p => p.rowID.ToString() == rid);
                    db.notice.DeleteOnSubmit(notice);
                    var npro = db.noticeProject.Where(p => p.YRowID.ToString() == rid).ToList();
                    db.noticeProject.DeleteAllOnSubmit(npro);
                    db.SubmitChanges();
                    foreach (var upload in uploads){
                        String path = upload.logoAbsolutePath + upload.logoNewName;
                        uploadfile.DeleteFile(path);
                    }
                    return "t";
                }
                catch (Exception ex)
                {
                    return "f";
                }
            }
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {            
            // A parameter of "0" skips deletion and leaves `e.Result` unset.
            if (e.Parameter != "0")
            {
                e.Result = delete(e.Parameter);
            }
        }
        protected void detailgrid_BeforePerformDataSelect(object sender, EventArgs e)
        {
            // Saves the expanded master row's key before the detail grid selects its data.
            HiddenField1.Value = (sender as DevExpress.Web.ASPxGridView.ASPxGridView).GetMasterRowKeyValue().ToString();
        }
        protected void detailgrid_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
            try
            {
                // If no row matches, or the key is not a Guid, the exception is swallowed. Because
                // `e.Cancel` is never set, the grid's delete still proceeds.
                var upload = db.uploadFileImage.First(p => p.rowID == (Guid)e.Keys["rowID"]);
                String tableUrl = upload.logoAbsolutePath + upload.logoNewName;
                uploadfile.DeleteFile(tableUrl);
            }
            catch (Exception ex) { }
            }
        }

        protected void ASPxPopupMenu1_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {        
            if (e.Item == null)
                return;

            switch (e.Item.Name)
            {
                case "trueGroup":
                    { this.grid1.Settings.ShowGroupPanel = true; break; }
                case "falseGroup":
                    { this.grid1.Settings.ShowGroupPanel = false; break; }
                case "trueFilter":
                    { this.grid1.Settings.ShowFilterRow = true; break; }
                case "falseFilter":
                    { this.grid1.Settings.ShowFilterRow = false; break; }
            }
            // Export item names match no case in the first switch, so they reach only this one.
            switch (e.Item.Name)
            {                
                case "exportXLS":
                    { this.gridExport.WriteXlsToResponse(); break; }
                case "exportPDF":
                    { this.gridExport.WritePdfToResponse(); break; }
            }
        }
    }
}
