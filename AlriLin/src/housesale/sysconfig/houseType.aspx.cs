/*
 * Code-behind for the house type page. grid1 lists house types, and each may own an
 * uploadFileImage row whose YWrowID holds the house type's rowID. ASPxCallback1 deletes a house
 * type together with its image record and image file. ASPxCallback2 stores a chosen house type's
 * rowID in Session. The upload control saves an image to disk, rewrites the image row located
 * through the R field and returns a relative URL to the client. savefile creates an image row
 * pointing at a default picture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Linq;
using DevExpress.Web.ASPxEditors;
namespace AlriLin.housesale.sysconfig
{
    public partial class houseType : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both lookups compare the key's string form with rid. Only the first match of each table
        /// is deleted, and both deletions go out in a single SubmitChanges.
        /// </summary>
        protected void deleteRow(string rid)
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                List<AlriLinDB.houseType> htl = db.houseType.Where(p => p.rowID.ToString() == rid).ToList();
                List<AlriLinDB.uploadFileImage> ufl = db.uploadFileImage.Where(p => p.YWrowID.ToString() == rid).ToList();
                // Either record may be missing; the method still submits whatever deletions were
                // queued.
                if (ufl.Count != 0)
                {
                    db.uploadFileImage.DeleteOnSubmit(ufl[0]);
                }
                if (htl.Count != 0)
                {
                    db.houseType.DeleteOnSubmit(htl[0]);
                }

                // The physical file is removed only after this call succeeds. If SubmitChanges
                // throws, the image file stays on disk.
                db.SubmitChanges();
                if (ufl.Count != 0)
                {
                    // The stored absolute folder and the stored new file name are joined directly,
                    // so the folder value must end with a separator.
                    String tml = ufl[0].logoAbsolutePath + ufl[0].logoNewName;
                    try
                    {
                        // A failure to delete the file is swallowed, so the database rows stay
                        // deleted even when the file remains.
                        AlriLinDB.uploadfile.DeleteFile(tml);
                    }
                    catch (Exception ex) { }
                }
            }
        }

        //字段值修改完毕，提交数据库
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            deleteRow(e.Parameter);
        }

        /// <summary>
        /// First throws when no house type matches the parameter. The catch swallows that, leaving
        /// Session["rowID"] unchanged.
        /// </summary>
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                try
                {
                    AlriLinDB.houseType rowID1 = db.houseType.First(p => p.rowID.ToString() == e.Parameter);
                    Session["rowID"] = rowID1.rowID.ToString();
                }
                catch (Exception ex)
                {

                }
            }
        }
        /// <summary>
        /// Its string form is the key used by uplImage_FileUploadComplete to find the image row to
        /// rewrite.
        /// </summary>
        public Guid R;
        /// <summary>
        /// Returns the new image row's id as a string, or "e" when saving fails.
        /// </summary>
        private String savefile(Guid rowID)
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                AlriLinDB.houseType item = new AlriLinDB.houseType();
                //添加一条uploadFileImage
                AlriLinDB.uploadFileImage item1 = new AlriLinDB.uploadFileImage();
                item1.rowID = System.Guid.NewGuid();
                // Links the image row to its house type by storing the house type id as text.
                item1.YWrowID = rowID.ToString();
                // The row starts with the default picture sysimg07.png under /image/ and no
                // absolute path. A later upload therefore finds nothing to delete on disk.
                item1.logoRelativePath = "/image/";
                item1.logoNewName = "sysimg07.png";
                db.uploadFileImage.InsertOnSubmit(item1);
                try
                {
                    db.SubmitChanges();
                    return item1.rowID.ToString();
                }
                catch (Exception e)
                {
                    return "e";
                }

            }
        }
        /// <summary>
        /// Invalid uploads are ignored. Otherwise the file is saved before the database lookup, so
        /// a failed lookup leaves the new file on disk.
        /// </summary>
        protected void uplImage_FileUploadComplete(object sender, DevExpress.Web.ASPxUploadControl.FileUploadCompleteEventArgs e)
        {
            if (!e.UploadedFile.IsValid)
                return;
            AlriLinDB.uploadfile item = new AlriLinDB.uploadfile
            {
                UpPath = "~/UploadControl/UploadImages/",
                tRelativePath = "/UploadControl/UploadImages/"
            };
            // Saves the file under ~/UploadControl/UploadImages/ and returns its new name,
            // original name, paths, type and size.
            AlriLinDB.fileinfor fileinfor = item.SavePostedFile(e.UploadedFile);
            //获取录入id
            string s_rowID = R.ToString();
            //上传相片信息保存数据库
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // First throws if no image row has R as its key, and the upload then fails.
                AlriLinDB.uploadFileImage rowID1 = db.uploadFileImage.First(p => p.rowID.ToString() == s_rowID);
                String tml = rowID1.logoAbsolutePath + rowID1.logoNewName;
                // A null absolute path marks a row still using the default picture, so the old
                // file is deleted only when an earlier upload set that path.
                if (rowID1.logoAbsolutePath != null)
                {
                    AlriLinDB.uploadfile.DeleteFile(tml);
                }
                rowID1.logoNewName = fileinfor.NewFileName;
                rowID1.logoOldName = fileinfor.FileName;
                rowID1.logoAbsolutePath = fileinfor.AbsolutePath;
                rowID1.logoRelativePath = fileinfor.RelativePath;
                rowID1.logoFileType = fileinfor.FileType;
                rowID1.logoFileSize = fileinfor.FileSize;
                db.SubmitChanges();
            }
            // If RelativePath is "/UploadControl/UploadImages/" and NewFileName is "a.png", the
            // client receives "../../UploadControl/UploadImages/a.png".
            e.CallbackData = string.Format("../..{0}{1}", fileinfor.RelativePath, fileinfor.NewFileName);
        }

        #region 点击事件处理
        /// <summary>
        /// Same menu handling as the other pages, applied to grid1. Names other than the six
        /// checked do nothing.
        /// </summary>
        protected void ASPxPopupMenu1_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            if (e.Item == null)
                return;
            if (e.Item.Name == "trueGroup")
            {
                this.grid1.Settings.ShowGroupPanel = true;
            }
            if (e.Item.Name == "falseGroup")
            {
                this.grid1.Settings.ShowGroupPanel = false;
            }
            if (e.Item.Name == "trueFilter")
            {
                this.grid1.Settings.ShowFilterRow = true;
            }
            if (e.Item.Name == "falseFilter")
            {
                this.grid1.Settings.ShowFilterRow = false;
            }
            if (e.Item.Name == "exportXLS")
            {
                this.gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                this.gridExport.WritePdfToResponse();
            }
        }
        #endregion
    }
}
