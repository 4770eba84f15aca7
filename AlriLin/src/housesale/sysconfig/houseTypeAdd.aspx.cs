/*
 * Edits one houseType record and the image linked to it. On the first load, opt "e" with a rowID
 * copies the stored record into the editors and previews its first linked uploadFileImage. The
 * image rows point back to the record through YWrowID, which holds the record's rowID as text.
 * Callback "0" runs savesm, which either inserts a new record with a default image row or updates
 * the existing one, and then returns the rowID or "f". The upload handler saves the posted file,
 * replaces the record's image rows in a single commit, and deletes the old files from disk only
 * after that commit succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DevExpress.Web;
using System.Data.Linq;

using AlriLinDB;
using AlriLin.Common;
using DevExpress.Web.ASPxUploadControl;

namespace AlriLin.housesale.sysconfig
{
    public partial class houseTypeAdd :System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The editors are filled only on the first request, so values typed by the user
            // survive later postbacks.
            if (!Page.IsPostBack)
            {
                string opt = Request.QueryString["opt"];

                string s_rowID = Request.QueryString["rowID"];
                regDate.Date = DateTime.Now;
                regPerson.Text = Top.loginPersonName;
                // The opt query value must be present, because ToLower is called on it before any
                // check.
                if (opt.ToLower() == "e" && s_rowID != "")
                {
                    //编辑===========================
                    using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
                    {
                        // First throws if no houseType has this rowID, so the edit link must carry
                        // an existing key.
                        AlriLinDB.houseType ht = db.houseType.Where((p) => p.rowID.ToString() == s_rowID).First();

                        projectNoComo.Text = ht.projectNo;
                        holdsNo.Text = ht.holdsNo;
                        holdsName.Text = ht.holdsName;
                        buildArea.Text = ht.buildArea.ToString();
                        estBuildArea.Text = ht.estBuildArea.ToString();
                        estSetArea.Text = ht.estSetArea.ToString();
                        estSaleArea.Text = ht.estSaleArea.ToString();
                        saleArea.Text = ht.saleArea.ToString();
                        setArea.Text = ht.setArea.ToString();
                        publicArea.Text = ht.publicArea.ToString();
                        balconyArea.Text = ht.balconyArea.ToString();
                        toward.Text = ht.toward;
                        layerHight.Text = ht.layerHight.ToString();
                        updateType.Text = ht.updateType.ToString();
         
                        //个人信息
                        regPerson.Text = Top.loginPersonName;
                        regDate.Text = System.DateTime.Now.ToString();
                        Note.Text = ht.Note;
                        // The stored date and registrant overwrite the defaults set above, so an
                        // edited record shows who first registered it.
                        regDate.Date = ht.regDate.Value;
                        regPerson.Text = ht.regPerson;
                        List<uploadFileImage> ufList = db.uploadFileImage.Where(
                            (p) => p.YWrowID.ToString() == s_rowID).ToList();
                        // A record without image rows leaves the preview empty.
                        if (ufList.Count == 0)
                            return;
                        // The URL goes up two folders from housesale/sysconfig, so a relative path
                        // "/UploadControl/UploadImages/" and the name "a.png" give
                        // "../../UploadControl/UploadImages/a.png".
                        previewImage1.ImageUrl = string.Format("../..{0}{1}",
                            ufList[0].logoRelativePath, ufList[0].logoNewName);
                    }
                }
            }
        }
        protected void uplImage_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
        {
            // An invalid upload returns with no callback data and no database change.
            if (!e.UploadedFile.IsValid)
                return;
            uploadfile initPF = new uploadfile
            {
                UpPath = "~/UploadControl/UploadImages/",
                tRelativePath = "/UploadControl/UploadImages/"
            };
            // The file is written to disk before any database work.
            fileinfor bugs = initPF.SavePostedFile(e.UploadedFile);
            // The owning record's key comes from the hidden field, not the query string, so the
            // field must already hold a rowID before a file is uploaded.
            string s_rowID = ASPxHiddenField1.Get("rowID").ToString();
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                //删除原始照片信息和图片
                List<uploadFileImage> logoList = db.uploadFileImage.Where((p) => p.YWrowID.ToString() == s_rowID).ToList();

                if (logoList.Count > 0)
                {
                    // The old rows are only queued here; they are removed in the same
                    // SubmitChanges that inserts the new row.
                    db.uploadFileImage.DeleteAllOnSubmit(logoList);
                }

                //写入
                uploadFileImage fi = new uploadFileImage();
                fi.logoNewName = bugs.NewFileName;
                fi.logoOldName = bugs.FileName;
                fi.logoAbsolutePath = bugs.AbsolutePath;
                fi.logoRelativePath = bugs.RelativePath;
                fi.logoFileType = bugs.FileType;
                fi.logoFileSize = bugs.FileSize;
                fi.rowID = Guid.NewGuid();
                fi.YWrowID = s_rowID;
                try
                {
                    db.uploadFileImage.InsertOnSubmit(fi);
                    db.SubmitChanges();
                }
                catch (Exception)
                {
                    //记录没有保存：原始图片留着，客户端得到失败
                    e.IsValid = false;
                    e.ErrorText = "保存失败！";
                    return;
                }
                // This runs only after a successful commit, and entries with no absolute path are
                // skipped.
                foreach (uploadFileImage uf in logoList)
                {
                    string selectImageFile = uf.logoAbsolutePath + uf.logoNewName;
                    if (uf.logoAbsolutePath != null)
                    {
                        uploadfile.DeleteFile(selectImageFile);
                    }
                }
                // The client receives the preview URL of the new image, built the same way as in
                // Page_Load.
                e.CallbackData = string.Format("../..{0}{1}",bugs.RelativePath, bugs.NewFileName);
            }
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            string parameter = e.Parameter;
            if (parameter == null) return;
            // Only "0" is handled, and its return value becomes the callback result sent to the
            // client.
            switch (parameter)
            {
                case "0":
                    e.Result = savesm();
                    break;
            }
        }
        protected string savesm()
        {
            string opt = Request.QueryString["opt"];

            string s_rowID = Request.QueryString["rowID"];

            // Any opt other than "a" takes the update branch.
            if (opt.ToLower() == "a")
            { 
                //新增
                AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext();
                try
                {
                    AlriLinDB.houseType ht = new AlriLinDB.houseType();
                    ht.rowID = System.Guid.NewGuid();
                    string s_id = "2012001";
                    // The stored procedure writes a generated id back into s_id by reference; the
                    // next line then replaces projectNo with the combo box value.
                    db.pro_GetprojectDeatilID(ref s_id); 
                    ht.projectNo = s_id; ;
                    ht.projectNo = projectNoComo.Value.ToString();
                    ht.holdsNo = holdsNo.Text;
                    ht.holdsName = holdsName.Text;
                    ht.buildArea = PageValidate.convertStrToDouble(buildArea.Text);
                    ht.estBuildArea = PageValidate.convertStrToDouble(estBuildArea.Text);
                    ht.estSetArea = PageValidate.convertStrToDouble(estSetArea.Text);
                    ht.estSaleArea = PageValidate.convertStrToDouble(estSaleArea.Text);
                    ht.saleArea = PageValidate.convertStrToDouble(saleArea.Text);
                    ht.setArea = PageValidate.convertStrToDouble(setArea.Text);
                    ht.publicArea = PageValidate.convertStrToDouble(publicArea.Text);
                    ht.balconyArea = PageValidate.convertStrToDouble(balconyArea.Text);
                    ht.toward = toward.Text;
                    ht.layerHight = PageValidate.convertStrToDouble(layerHight.Text);
                    ht.updateType = updateType.Text;
                    // The registrant comes from the login name, not from the regPerson editor.
                    ht.regPerson = Top.loginPersonName;
                    regDate.Text =System.DateTime.Now.ToString();
                    ht.Note = Note.Text;
                    //照片处理
                    uploadFileImage fi = new uploadFileImage();
                    // A default image row is created with the record, so a newly added house type
                    // already has an image to preview.
                    fi.logoRelativePath = "/image/";
                    fi.logoNewName = "sysimg07.png";
                    fi.rowID = System.Guid.NewGuid();
                    fi.YWrowID = ht.rowID.ToString();
                    ht.regDate = System.DateTime.Now;
                    db.houseType.InsertOnSubmit(ht);
                    db.uploadFileImage.InsertOnSubmit(fi);
                    // The record and its image row are committed together; in this branch an
                    // exception is not caught and propagates to the caller.
                    db.SubmitChanges();
                    // The new rowID is returned so the client can refer to the record just
                    // created.
                    return ht.rowID.ToString();
                }
                finally
                {
                    db.Dispose();
                }
            }
            else
            {
                //修改
                using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    List<AlriLinDB.houseType> ht = db.houseType.Where((p) => p.rowID.ToString() == s_rowID).ToList();
                    if (ht.Count == 0)
                    {
                        // "f" tells the client the save failed, in this case because the record
                        // was not found.
                        return "f";
                    }
                    try
                    {
                        ht[0].projectNo = projectNoComo.Value.ToString();
                        ht[0].holdsNo = holdsNo.Text;
                        ht[0].holdsName = holdsName.Text;
                        ht[0].buildArea = PageValidate.convertStrToDouble(buildArea.Text);
                        ht[0].estBuildArea = PageValidate.convertStrToDouble(estBuildArea.Text);
                        ht[0].estSetArea = PageValidate.convertStrToDouble(estSetArea.Text);
                        ht[0].estSaleArea = PageValidate.convertStrToDouble(estSaleArea.Text);
                        ht[0].saleArea = PageValidate.convertStrToDouble(saleArea.Text);
                        ht[0].setArea = PageValidate.convertStrToDouble(setArea.Text);
                        ht[0].publicArea = PageValidate.convertStrToDouble(publicArea.Text);
                        ht[0].balconyArea = PageValidate.convertStrToDouble(balconyArea.Text);
                        ht[0].toward = toward.Text;
                        ht[0].layerHight = PageValidate.convertStrToDouble(layerHight.Text);
                        ht[0].updateType = updateType.Text;
                        // These two lines change only the editors, so the record keeps its stored
                        // regPerson and regDate.
                        regPerson.Text = Top.loginPersonName;
                        regDate.Text = regDate.Date.ToString();
                        ht[0].Note = Note.Text;
                        db.SubmitChanges();
                        return ht[0].rowID.ToString();
                    }
                    catch (Exception)
                    { return "f"; }
                }
            }
        }
    }
}
