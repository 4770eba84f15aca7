/*
 * Code-behind for a page that adds, edits or shows a project record. On first load, Page_Load
 * fills the form according to the opt query value: "e" loads a row by rowID for editing, and "see"
 * loads a row by projectNo and locks every editor. Saving goes through a DevExpress callback:
 * ASPxCallback1 calls savesm, which inserts a new row for opt "a" or otherwise updates the row
 * named by rowID, and returns the rowID string or "f". The logo upload is a separate request that
 * finds its row through the rowID held in ASPxHiddenField1 and replaces the stored logo file.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DevExpress.Web.ASPxUploadControl;
using System.Security.Cryptography;
using System.Data.Linq.SqlClient;
using AlriLinDB;

namespace AlriLin.housesale.project
{
    public class projectAdd : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_projectName;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_regionAddress;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_saleAddress;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_saleTel;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_printAddress;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_printTel;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox regPerson;
        protected DevExpress.Web.ASPxEditors.ASPxDateEdit regDate;
        protected DevExpress.Web.ASPxEditors.ASPxDateEdit ASPxDate_projectDate;
        protected DevExpress.Web.ASPxEditors.ASPxDateEdit ASPxDate_saleDate;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_projectURL;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblSelectImage;
        protected DevExpress.Web.ASPxUploadControl.ASPxUploadControl uplImage;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblAllowebMimeType;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblMaxFileSize;
        protected DevExpress.Web.ASPxEditors.ASPxImage previewImage1;
        protected DevExpress.Web.ASPxEditors.ASPxMemo ASPxMemo1_Note;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                string opt = Request.QueryString["opt"];
                string s_rowID = Request.QueryString["rowID"];
                string s_projectNo = Request.QueryString["projectNo"];

                // Defaults for a blank add form; the edit and view branches overwrite them from
                // the stored row.
                ASPxDate_projectDate.Date = DateTime.Now;
                ASPxDate_saleDate.Date = DateTime.Now;
                regPerson.Text = Top.loginPersonName;
                regDate.Date = DateTime.Now;

                // First throws if no projectDeatil row has this rowID.
                if (opt.ToLower() == "e" && !String.IsNullOrEmpty(s_rowID))
                {
                    using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext()) {
                        projectDeatil pro = db.projectDeatil.First(p => p.rowID.ToString() == s_rowID);
                        // Edit mode replaces any projectNo from the query string with the row's
                        // own projectNo.
                        s_projectNo = pro.projectNo;
                        var query =
                        from p in db.buildingBase  where p.projectNo == s_projectNo
                        select p;
                        // A project already referenced by buildingBase rows keeps its name fixed;
                        // a project with none can still be renamed.
                        int isvalue = query.ToList().Count;
                        if (isvalue!=0) { 
                        ASPxTextBox_projectName.ReadOnly = true;
                        }
                        ASPxTextBox_projectName.Text = pro.projectName;
                        ASPxTextBox_regionAddress.Text = pro.regionAddress;
                        ASPxTextBox_saleAddress.Text = pro.saleAddress ;
                        ASPxTextBox_saleTel.Text = pro.saleTel;
                        ASPxTextBox_printAddress.Text = pro.printAddress ;
                        ASPxTextBox_printTel.Text = pro.printTel;
                        // projectDate and saleDate are stored as strings written by savesm with
                        // DateTime.ToString, so Convert.ToDateTime parses them back using the
                        // server's current culture.
                        ASPxDate_projectDate.Date = Convert.ToDateTime(pro.projectDate);
                        ASPxDate_saleDate.Date = Convert.ToDateTime(pro.saleDate);
                        ASPxTextBox_projectURL.Text = pro.projectURL;
                        // The logo path is made relative to a page two folders down, e.g.
                        // "/image/" and "sysimg07.png" give "../../image/sysimg07.png".
                        previewImage1.ImageUrl = "../.." + pro.logoRelativePath + pro.logoNewName;
                        ASPxMemo1_Note.Text = pro.Note;
                        // regDate is nullable, and .Value throws if the column is null.
                        regDate.Date = pro.regDate.Value;
                    }
                }
                // View mode needs a projectNo and no rowID; with opt "see" and a rowID, neither
                // branch runs and the form keeps its editable defaults.
                if (opt.ToLower() == "see" && s_projectNo!="" && String.IsNullOrEmpty(s_rowID))
                {
                    ASPxTextBox_regionAddress.ReadOnly = true;
                    ASPxTextBox_projectName.ReadOnly = true;
                    ASPxTextBox_saleAddress.ReadOnly = true;
                    ASPxTextBox_saleTel.ReadOnly = true;
                    ASPxTextBox_printAddress.ReadOnly = true;
                    ASPxTextBox_printTel.ReadOnly = true;
                    regPerson.ReadOnly = true;
                    regDate.ReadOnly = true;
                    ASPxDate_projectDate.Enabled=false;
                    ASPxDate_saleDate.Enabled=false;
                    ASPxTextBox_projectURL.ReadOnly = true;
                    uplImage.Enabled = false;
                    ASPxMemo1_Note.ReadOnly = true;
                    using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                    {
                         projectDeatil pro = db.projectDeatil.First(p => p.projectNo.ToString() == s_projectNo);
                        ASPxTextBox_projectName.Text = pro.projectName;
                        ASPxTextBox_regionAddress.Text = pro.regionAddress;
                        ASPxTextBox_saleAddress.Text = pro.saleAddress;
                        ASPxTextBox_saleTel.Text = pro.saleTel;
                        ASPxTextBox_printAddress.Text = pro.printAddress;
                        ASPxTextBox_printTel.Text = pro.printTel;
                        ASPxDate_projectDate.Date = Convert.ToDateTime(pro.projectDate);
                        ASPxDate_saleDate.Date = Convert.ToDateTime(pro.saleDate);
                        ASPxTextBox_projectURL.Text = pro.projectURL;
                        previewImage1.ImageUrl = "../.." + pro.logoRelativePath + pro.logoNewName;
                        ASPxMemo1_Note.Text = pro.Note;
                        regDate.Date = pro.regDate.Value;
                    }
                }
            }
        }

        protected void uplImage_FileUploadComplete(object sender, DevExpress.Web.ASPxUploadControl.FileUploadCompleteEventArgs e)
        {
            // Files rejected by the upload control's own validation settings end the request
            // without touching the database.
            if (!e.UploadedFile.IsValid)
                return;
            uploadfile upload = new uploadfile();
            upload.UpPath = "~/UploadControl/UploadImages/";
            upload.tRelativePath = "/UploadControl/UploadImages/";
            fileinfor fi =upload.SavePostedFile(e.UploadedFile);
            // The upload only works once ASPxHiddenField1 holds the rowID of a saved row, because
            // First throws when no row matches.
            string s_rowID = ASPxHiddenField1.Get("rowID").ToString();
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext()) {
            projectDeatil pro = db.projectDeatil.First(p => p.rowID.ToString() == s_rowID);
            string oldPath = pro.logoAbsolutePath + pro.logoNewName;
            // The new file is already saved at this point, and the old one is deleted only when a
            // stored absolute path exists. Rows added by savesm get only the default "/image/"
            // relative path, so the shared default logo is never deleted here.
            if (pro.logoAbsolutePath != null) {
                uploadfile.DeleteFile(oldPath);
            }
            pro.logoNewName = fi.NewFileName;
            pro.logoOldName = fi.FileName;
            pro.logoAbsolutePath =fi.AbsolutePath;
            pro.logoRelativePath = fi.RelativePath;
            pro.logoFileType = fi.FileType;
            pro.logoFileSize = fi.FileSize;
            db.SubmitChanges();
            // Sent back to the client as the new preview URL, e.g. RelativePath "/u/" and
            // NewFileName "a.png" give "../../u/a.png".
            e.CallbackData = string.Format("../..{0}{1}", fi.RelativePath, fi.NewFileName);
            }
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            string p = e.Parameter;
            // Only parameter "0" triggers a save; any other parameter leaves e.Result unset.
            if (p == "0"){
             e.Result = savesm();
            }
        }
        /// <summary>
        /// Returns "超注册限制" when the registration cap is reached, "f" when the database write fails,
        /// and otherwise the saved row's rowID for the client to keep. Any opt other than "a" is
        /// treated as an update of the row named by the rowID query value.
        /// </summary>
        protected string savesm() {
            string opt = Request.QueryString["opt"];
            string s_rowID = Request.QueryString["rowID"];
            if (opt.ToLower() == "a")
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    // The cap in Session["projectReg"] is compared as text with the current row
                    // count: with a cap of "5" and five rows, the add is refused. With no session
                    // value, there is no cap.
                    if (Session["projectReg"]!=null) { 
                    List<projectDeatil> all = db.projectDeatil.ToList();
                    if (all.Count.ToString() == Session["projectReg"].ToString())
                    {
                        return "超注册限制";
                    }
                    }
                    projectDeatil projectDeatil = new projectDeatil();
                    projectDeatil.rowID = Guid.NewGuid();
                    // i is passed by ref, so the stored procedure can replace it; whatever it
                    // holds afterwards becomes the new projectNo and is also stored in the
                    // session.
                    string i = "2012001";
                    db.pro_GetprojectDeatilID(ref i);
                    projectDeatil.projectNo = i;
                    projectDeatil.projectName = ASPxTextBox_projectName.Text.Trim();
                    projectDeatil.regionAddress = ASPxTextBox_regionAddress.Text.Trim();
                    projectDeatil.saleAddress = ASPxTextBox_saleAddress.Text.Trim();
                    projectDeatil.saleTel = ASPxTextBox_saleTel.Text.Trim();
                    projectDeatil.printAddress = ASPxTextBox_printAddress.Text.Trim();
                    projectDeatil.printTel = ASPxTextBox_printTel.Text.Trim();
                    projectDeatil.projectDate = ASPxDate_projectDate.Date.ToString();
                    projectDeatil.saleDate = ASPxDate_saleDate.Date.ToString();
                    projectDeatil.projectURL = ASPxTextBox_projectURL.Text.Trim();
                    // New projects point at the default logo until an upload replaces these
                    // fields.
                    projectDeatil.logoRelativePath = "/image/";
                    projectDeatil.logoNewName = "sysimg07.png";
                    projectDeatil.Note = ASPxMemo1_Note.Text.Trim();
                    projectDeatil.regPerson = regPerson.Text;
                    projectDeatil.regDate = System.DateTime.Now;
                    // Session["UserYHLB"] must be present; a null value throws before anything is
                    // saved.
                    string projectAdminYH = Session["UserYHLB"].ToString();
                    // When UserYHLB is "00", an OperatorProject row linking the current UserEmpID
                    // to the new project is queued and written in the same SubmitChanges as the
                    // project itself.
                    if (projectAdminYH == "00")
                    {
                        OperatorProject operateP = new OperatorProject();
                        operateP.rowID = Guid.NewGuid();
                        operateP.empID = int.Parse(Session["UserEmpID"].ToString());
                        operateP.projectNo = projectDeatil.projectNo;
                        operateP.projectName = projectDeatil.projectName;
                        db.OperatorProject.InsertOnSubmit(operateP);
                    }
                    try
                    {
                        db.projectDeatil.InsertOnSubmit(projectDeatil);
                        db.SubmitChanges();
                        // These session values are set only after a successful commit.
                        Session["projectNo"] = i;
                        Session["projectName"] = ASPxTextBox_projectName.Text.Trim();
                    }
                    catch { 
                        // Any database exception is reduced to "f", so the client gets no detail.
                        return "f";
                    }
                    return projectDeatil.rowID.ToString();
                }
            }
            else
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    // First sits outside the try, so a missing row throws instead of returning
                    // "f".
                    projectDeatil projectDeatil = db.projectDeatil.First(p => p.rowID.ToString() == s_rowID);
                    try{
                   
                    projectDeatil.projectName = ASPxTextBox_projectName.Text.Trim();
                    projectDeatil.regionAddress = ASPxTextBox_regionAddress.Text.Trim();
                    projectDeatil.saleAddress = ASPxTextBox_saleAddress.Text.Trim();
                    projectDeatil.saleTel = ASPxTextBox_saleTel.Text.Trim();
                    projectDeatil.printAddress = ASPxTextBox_printAddress.Text.Trim();
                    projectDeatil.printTel = ASPxTextBox_printTel.Text.Trim();
                    projectDeatil.projectDate = ASPxDate_projectDate.Date.ToString();
                    projectDeatil.saleDate = ASPxDate_saleDate.Date.ToString();
                    projectDeatil.projectURL = ASPxTextBox_projectURL.Text.Trim();
                    // The update leaves projectNo, the logo fields, regPerson and regDate as they
                    // were stored.
                    projectDeatil.Note = ASPxMemo1_Note.Text.Trim();
                    db.SubmitChanges();
                    Session["projectNo"] = projectDeatil.projectNo;
                    Session["projectName"] = ASPxTextBox_projectName.Text.Trim();
                    return projectDeatil.rowID.ToString();
                    }
                    catch (Exception) {
                       return "f";
                    }
                }
            }
        }
    }
}
