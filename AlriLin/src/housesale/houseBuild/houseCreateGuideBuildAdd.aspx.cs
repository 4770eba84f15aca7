/*
 * Adds, edits or shows one building of a project. On the first request it fills the building type,
 * house type and layer count combo boxes from code dictionary lists. The query string "opt" then
 * picks a mode: "e" loads the building named by rowID, "see" looks it up by building and project
 * numbers and locks the form, and any other value leaves the form blank. Saving runs through
 * ASPxCallback1, whose parameter "0" calls savesm to insert or update the building row. The upload
 * handler replaces the image of the uploadFileImage record whose YWrowID equals the rowID kept in
 * ASPxHiddenField1.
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
using AlriLin.Common;
using AlriLinDB;
using DevExpress.Web.ASPxCallback;
using DevExpress.Web.ASPxUploadControl;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideBuildAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding and field filling run only on the first request, so postbacks and callbacks
            // keep what the user entered.
            if (!Page.IsPostBack)
            {

              
                publicSysMethod sysm = new Common.publicSysMethod();
                ASPxCB_buildingType.DataSource = sysm.returnCodeDictionaryList("楼栋类别");
                ASPxCB_buildingType.DataBind();
                ASPxCB_houseType.DataSource = sysm.returnCodeDictionaryList("房屋类别");
                ASPxCB_houseType.DataBind();
                ASPxCB_layerCount.DataSource = sysm.returnCodeDictionaryList("层数");
                ASPxCB_layerCount.DataBind();
                // opt is lowercased before each comparison, so "E" and "SEE" match as well.
                string strOpt = Request.QueryString["opt"];
                string s_rowID = Request.QueryString["rowID"];
                string s_buildingNo = Request.QueryString["buildingNo"];
                string s_projectNo = Request.QueryString["projectNo"];
                // The logged-in person is the default registrant; the edit and see paths overwrite
                // it with the stored regPerson.
                regPerson.Text = Top.loginPersonName;
                if (strOpt.ToLower() == "e" && !string.IsNullOrEmpty(s_rowID))
                {
                    using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                    {

                        // The building is matched on the string form of rowID. If nothing matches,
                        // the form keeps only the bound lists and the default registrant.
                        List<buildingBase> bcu = db.buildingBase.Where(p => p.rowID.ToString() == s_rowID).ToList();
                        if (bcu.Count == 0)
                        {
                            return;
                        }
                        var obj = bcu[0];
                        // The project name comes from projectDeatil. A missing project returns
                        // before any building field is filled.
                        List<projectDeatil> pcu = db.projectDeatil.Where(p => p.projectNo == obj.projectNo).ToList();
                        if (pcu.Count == 0)
                        {
                            return;
                        }

                        ASPxTB_ProjectName.Text = pcu[0].projectName;
                        ASPxTB_buildingNo.Text = obj.buildingsNo;
                        ASPxTB_buildingName.Text = obj.buildingsName;
                        ASPxCB_buildingType.Value = obj.buildingType;
                        ASPxCB_layerCount.Text = obj.layerCount.ToString();
                        ASPxCB_houseType.Value = obj.houseType;
                        regPerson.Text = obj.regPerson;
                        ASPxMemo_Note.Text = obj.Note;



                        // The image record is linked through YWrowID. If there is none, the
                        // building fields stay filled and only the preview is left unset.
                        var uploadfile = db.uploadFileImage.Where(p => p.YWrowID.ToString() == s_rowID).ToList();
                        if (uploadfile.Count == 0)
                        {
                            return;
                        }

                        // The URL is "../.." plus the relative path plus the file name. For
                        // example, "/image/" and "sysimg07.png" give "../../image/sysimg07.png",
                        // two folders above housesale/houseBuild.
                        previewImage1.ImageUrl = string.Format("../..{0}{1}", uploadfile[0].logoRelativePath, uploadfile[0].logoNewName);
                        

                        regPerson.Text = obj.regPerson;
                    }
                }
                else
                {
                    if (strOpt.ToLower() == "see" && s_buildingNo != "" && string.IsNullOrEmpty(s_rowID))//查看界面构建缺失的楼栋信息
                    {
                        // The controls are locked before the lookup, so they stay read-only even
                        // when a lookup below returns early.
                        ASPxTB_ProjectNo.ReadOnly=true;
                        ASPxTB_buildingName.ReadOnly=true;
                        ASPxCB_buildingType.Enabled=false;
                        ASPxCB_layerCount.Enabled=false;
                        ASPxCB_houseType.Enabled=false;
                        regPerson.ReadOnly=true;
                        uplImage.Enabled=false;
                        ASPxMemo_Note.ReadOnly=true;

                        using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                        {

                            List<buildingBase> bcu = db.buildingBase.Where(p => p.buildingsNo == s_buildingNo && p.projectNo == s_projectNo).ToList();
                            if (bcu.Count == 0)
                            {
                                return;
                            }
                            var obj = bcu[0];
                            List<projectDeatil> pcu = db.projectDeatil.Where(p => p.projectNo == obj.projectNo).ToList();
                            if (pcu.Count == 0)
                            {
                                return;
                            }

                            ASPxTB_ProjectName.Text = pcu[0].projectName;
                            ASPxTB_buildingNo.Text = obj.buildingsNo;
                            ASPxTB_buildingName.Text = obj.buildingsName;
                            ASPxCB_buildingType.Value = obj.buildingType;
                            ASPxCB_layerCount.Text = obj.layerCount.ToString();
                            ASPxCB_houseType.Value = obj.houseType;
                            regPerson.Text = obj.regPerson;
                            ASPxMemo_Note.Text = obj.Note;



                            // See mode has no rowID in the query, so the image lookup uses the
                            // rowID of the building just found.
                            string s_buildRowID = obj.rowID.ToString();
                            var uploadfile = db.uploadFileImage.Where(p => p.YWrowID.ToString() == s_buildRowID).ToList();
                            if (uploadfile.Count == 0)
                            {
                                return;
                            }

                            previewImage1.ImageUrl = string.Format("../..{0}{1}", uploadfile[0].logoRelativePath, uploadfile[0].logoNewName);


                            regPerson.Text = obj.regPerson;
                        }
                    }
                }

            }
        }
        protected void uplImage_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
        {
            if (!e.UploadedFile.IsValid)
                return;
            // UpPath is the virtual folder the file is saved to. tRelativePath is the prefix later
            // used to build the preview URL.
            uploadfile objfile = new uploadfile
			{
                UpPath = "~/UploadControl/UploadImages/",
				tRelativePath = "/UploadControl/UploadImages/"
			};

            fileinfor finfo = objfile.SavePostedFile(e.UploadedFile);
            // The building key comes from the hidden field, not the query string.
            var s_rowID = ASPxHiddenField1.Get("rowID").ToString();
            using (RenbeZoDataClassesDataContext renbeZoDC = new RenbeZoDataClassesDataContext())
                {
                    // First throws when no image record matches. savesm's add path always inserts
                    // one such record alongside the building.
                    var imageRecord = renbeZoDC.uploadFileImage.First(p => p.YWrowID.ToString() == s_rowID);
                    string oldFilePath = imageRecord.logoAbsolutePath + imageRecord.logoNewName;
                    // The old file is deleted only when an absolute path is stored. The
                    // placeholder record made by savesm has none, so the shared default image is
                    // never deleted.
                    if (imageRecord.logoAbsolutePath != null)
                    {
                        uploadfile.DeleteFile(oldFilePath);
                    }

                    imageRecord.logoNewName = finfo.NewFileName;
                    imageRecord.logoOldName = finfo.FileName;
                    imageRecord.logoAbsolutePath = finfo.AbsolutePath;
                    imageRecord.logoRelativePath = finfo.RelativePath;
                    imageRecord.logoFileType = finfo.FileType;
                    imageRecord.logoFileSize = finfo.FileSize;
                    renbeZoDC.SubmitChanges();
                }

            // The client receives the new preview URL, built in the same "../.." form as in
            // Page_Load.
            e.CallbackData = string.Format("../..{0}{1}", finfo.RelativePath, finfo.NewFileName);
        }


        protected void ASPxCallback1_Callback(object source, CallbackEventArgs e)
        {
            // Only parameter "0" is handled; any other value leaves e.Result unset.
            switch (e.Parameter)
            { 
                case"0":
                    e.Result=savesm();
                    break;
            
            }
        }

        /// <summary>
        /// Returns the rowID of the inserted or updated building as a string, or "f" when an update
        /// finds no row or throws.
        /// </summary>
        protected string savesm()
        {
            string strOpt = Request.QueryString["opt"];
            string s_rowID = Request.QueryString["rowID"];
            string s_projectNo = ASPxTB_ProjectNo.Text;

            buildingBase obj = new buildingBase();
            obj.projectNo = s_projectNo;
            // Only "a" inserts; every other opt value takes the update branch.
            if (strOpt.ToLower() == "a")
            {

                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {

                    // buildingsNo values are compared as strings. While they are all three digits,
                    // this matches numeric order, so the last element holds the highest number.
                    List<buildingBase> seq = db.buildingBase.Where(p => p.projectNo == s_projectNo).OrderBy(p=>p.buildingsNo).ToList();
                    if (seq.Count == 0)
                    {
                        obj.buildingsNo = "001";
                    }
                    else
                    {
                        string tunint = seq[seq.Count - 1].buildingsNo;
                        // The next number is the last one plus one, padded to three digits. For
                        // example, "009" becomes 10 and then "010"; an empty project starts at
                        // "001".
                        obj.buildingsNo = (int.Parse(tunint) + 1).ToString().PadLeft(3,'0');
                    }
                    obj.buildingsName = ASPxTB_buildingName.Text;
                    obj.buildingType = ASPxCB_buildingType.SelectedItem.Value.ToString();
                    obj.houseType = ASPxCB_houseType.SelectedItem.Value.ToString();
                    // Layer count is stored from SelectedItem.ToString(), whereas the two type
                    // combos store SelectedItem.Value.
                    obj.layerCount = ASPxCB_layerCount.SelectedItem.ToString();
                    obj.Note = ASPxMemo_Note.Text;
                    obj.regDate = DateTime.Now;
                    obj.regPerson = Top.loginPersonName;
                    obj.rowID = Guid.NewGuid();

                    // A placeholder image record pointing at /image/sysimg07.png is paired with
                    // the new building, so later loads and uploads find a record by YWrowID.
                    uploadFileImage uploadFileModel = new uploadFileImage();
                    uploadFileModel.logoRelativePath = "/image/";
                    uploadFileModel.logoNewName = "sysimg07.png";
                    uploadFileModel.rowID =Guid.NewGuid();
                    uploadFileModel.YWrowID = obj.rowID.ToString();

                    obj.regDate = DateTime.Now;


                    db.buildingBase.InsertOnSubmit(obj);
                    db.uploadFileImage.InsertOnSubmit(uploadFileModel);
                    // One SubmitChanges sends both inserts together.
                    db.SubmitChanges();
                    return obj.rowID.ToString();
                }
            }
            else//修改
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {

                    // The update branch finds the row by the query-string rowID. It leaves
                    // buildingsNo, projectNo and regPerson unchanged and refreshes regDate.
                    List<buildingBase> bcu = db.buildingBase.Where(p => p.rowID.ToString() == s_rowID).ToList();
                    if (bcu.Count == 0)
                    {
                        return "f";
                    }
                    // Any exception here, such as a combo with no selected item or a failed
                    // submit, is reported as "f" instead of the rowID.
                    try
                    {
                        bcu[0].buildingsName = ASPxTB_buildingName.Text;
                        bcu[0].buildingType = ASPxCB_buildingType.SelectedItem.Value.ToString();
                        bcu[0].houseType = ASPxCB_houseType.SelectedItem.Value.ToString();
                        bcu[0].layerCount = ASPxCB_layerCount.SelectedItem.ToString();
                        bcu[0].Note = ASPxMemo_Note.Text;
                        bcu[0].regDate = DateTime.Now;
                        db.SubmitChanges();
                        return bcu[0].rowID.ToString();
                    }
                    catch (Exception)
                    {
                        return "f";
                    }
                    
                }

            }


        }
    }
}
