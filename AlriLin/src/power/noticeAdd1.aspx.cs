/*
 * Code-behind for a page that adds, edits or views one notice record together with its uploaded
 * files. On the first request, Page_Load fills the form from the database when the query string
 * asks to edit or view. A callback with parameter "0" then saves the form: it either inserts a new
 * notice with one project link per project of the current employee, or updates the existing
 * notice, and it returns the rowID or "f" to the client. Uploaded files are saved to disk and
 * recorded in uploadFileImage under the rowID held in the hidden field. Deleting a grid row
 * removes that file from disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlriLinDB;
using DevExpress.Web.Data;
using System.Data.Linq;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxUploadControl;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxHiddenField;
using System.Data.SqlClient;
namespace AlriLin.power
{
    using notice = AlriLinDB.notice;
    public partial class noticeAdd1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs  e)
        {
            if (!Page.IsPostBack)
            {
                string opt = Request.QueryString["opt"];
                string rowID = Request.QueryString["rowID"];

                // Loads the stored notice only in edit ("e") or view ("see") mode with a non-empty
                // rowID. Because this runs only outside postbacks, later callbacks do not
                // overwrite what the user has typed.
                if ((opt.ToLower() == "e" || opt.ToLower() == "see") && rowID != "")
                {
                    update();
                }
            }
        }
        /// <summary>
        /// Builds a notice from the form and queues it together with its project links. A single
        /// SubmitChanges then writes them all and returns the new rowID as a string.
        /// </summary>
        protected string insert()
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                string userNameCode = Session["UserName"].ToString();
                notice Notice = new notice();
                fileinfor infor = new fileinfor(); 
                // A fresh Guid becomes the notice key, and each noticeProject row points back to
                // it through YRowID.
                Notice.rowID = Guid.NewGuid();
                Notice.Title = Title.Text;
                Notice.Contents = Contents.Text;
                Notice.StartDate = StartDate.Date;
                Notice.EndDate = EndDate.Date;
                Notice.AddURL = infor.RelativePath + infor.NewFileName;
                Notice.OperatorName = userNameCode;
                db.notice.InsertOnSubmit(Notice);
                //插入项目信息
                List<noticeProject> InsertnoticeProject = new List<noticeProject>(); 
                 
                // Gets the projects of the logged-in employee by comparing the string forms of
                // empID and the UserEmpID session value. If there are none, the notice is saved
                // with no project links.
                List<OperatorProject> _proses
                  = db.OperatorProject.Where(p => p.empID.ToString() == Session["UserEmpID"].ToString()).ToList();
                if (_proses.Count > 0)
                {
                    foreach (OperatorProject emp in _proses)
                    {
                        noticeProject _noticeProject = new noticeProject();
                        _noticeProject.rowID = Guid.NewGuid();
                        _noticeProject.YRowID = Notice.rowID;
                        _noticeProject.projectNo = emp.projectNo;
                        _noticeProject.projectName = emp.projectName;
                        InsertnoticeProject.Add(_noticeProject);
                    }
                }
                 
                // An empty list adds nothing, so the same submit works whether or not any projects
                // were found.
                db.noticeProject.InsertAllOnSubmit(InsertnoticeProject);
                db.SubmitChanges();
                return Notice.rowID.ToString();
            }
        }
        /// <summary>
        /// Fills the form controls from the notice whose rowID is in the query string, using a
        /// context that the finally block disposes.
        /// </summary>
        protected void update()
        {
            string uid;
            // A missing UserName session value shows as an empty operator name here, instead of
            // failing.
            if (Session["UserName"] == null)
            {
                uid = "";
            }
            else
            {
                uid = Session["UserName"].ToString();
            }
            String rowID = Request.QueryString["rowID"];
            string opt = Request.QueryString["opt"];
            RenbeZoDataClassesDataContext _database = new RenbeZoDataClassesDataContext();
            try
            {
                List<notice> _empss = _database.notice.Where(p => p.rowID.ToString() == rowID).ToList();
                // Reads the first match only, since rowID is a Guid key.
                Contents.Text = _empss[0].Contents;
                Title.Text = _empss[0].Title;
                StartDate.Date = Convert.ToDateTime(_empss[0].StartDate);
                EndDate.Date = Convert.ToDateTime(_empss[0].EndDate);
                OperatorName.Text = uid;

                // View mode locks every editor and hides the upload control, Panel1 and the grid's
                // first column, so nothing can be changed from this page.
                if (opt.ToLower() == "see")
                {
                    Contents.ReadOnly = true;
                    Title.ReadOnly = true;
                    StartDate.ReadOnly = true;
                    EndDate.ReadOnly = true;
                    OperatorName.ReadOnly = true;
                    ASPxGridView1.Columns[0].Visible = false;
                    uplImage.Enabled = false;
                    uplImage.Visible = false;
                    Panel1.Enabled = false;
                    Panel1.Visible = false;
                }
            }
            finally
            {
                if (_database != null)
                {
                    _database.Dispose();
                }
            }
        }
        /// <summary>
        /// Runs once per uploaded file. It saves the file under ~/UploadControl/Uploadword/ and
        /// stores the returned name, path, type and size as an uploadFileImage row.
        /// </summary>
        protected void uplImage_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
        {
            //文件保存完成时进行即时处理
            if (e.UploadedFile.IsValid)
            {
                uploadfile up = new uploadfile();//文件上传类的新实例
                up.UpPath = "~/UploadControl/Uploadword/";//设置文件存放路径
                up.tRelativePath = "/UploadControl/Uploadword/";//设置文件存放路径

                fileinfor info = up.SavePostedFile(e.UploadedFile);//保存文件时返回文件信息

                // The notice rowID comes from the hidden field on the client. This ties each file
                // to its notice through YWrowID.
                string strRowID = ASPxHiddenField1.Get("rowID").ToString();

                //定义LINQ对象对当前
                RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext();
                try
                {
                    //在当前新增或编辑时保存数据到图片
                    uploadFileImage ufi = new uploadFileImage();
                    ufi.rowID = Guid.NewGuid();
                    ufi.logoOldName = info.FileName.ToString();
                    ufi.logoNewName = info.NewFileName;
                    ufi.logoAbsolutePath = info.AbsolutePath;
                    ufi.logoRelativePath = info.RelativePath;
                    ufi.logoFileType = info.FileType;
                    ufi.logoFileSize = info.FileSize;
                    ufi.YWrowID = strRowID;

                    //将数据插入到数据库
                    db.uploadFileImage.InsertOnSubmit(ufi);
                    //保存到数据库
                    db.SubmitChanges();
                }
                finally
                {
                    //使用完后释放数据库资源
                    if (db != null)
                    {
                        db.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the saved notice's rowID, or "f" when the save fails or no record matches. The
        /// callback sends this string back to the client as its result.
        /// </summary>
        protected string Button_save_Click()
        {
            string uid = Session["UserName"].ToString();
            string opt = Request.QueryString["opt"];
            string rowID = Request.QueryString["rowID"];
            bool _resulet = false;
            // Add mode ("a") with a non-empty rowID inserts a new record. Every other combination
            // goes to the update branch and edits the record that the query-string rowID selects.
            if (opt.ToLower() == "a" && rowID != "")
            {
                try
                {
                    _resulet = true;
                    return insert();
                }
                catch (Exception _ex)
                {
                    _resulet = false;

                    // Any exception during the insert is turned into the "f" result, so the client
                    // gets a string rather than an error.
                    return "f";

                }
            }
            else
            {
                RenbeZoDataClassesDataContext _database = new RenbeZoDataClassesDataContext();
                try
                {
                    // Only the first matching notice is changed. If nothing matches, the method
                    // returns "f" and writes nothing.
                    List<notice> _empss = _database.notice.Where(p => p.rowID.ToString() == rowID).ToList();
                    if (_empss.Count > 0)
                    {
                        _empss[0].Contents = Contents.Text;
                        _empss[0].Title = Title.Text;
                        _empss[0].StartDate = StartDate.Date;
                        _empss[0].EndDate = EndDate.Date;
                        _empss[0].OperatorName = uid;
                        try
                        {
                            // A failed submit is caught here and reported as "f". The finally
                            // block below still disposes the context.
                            _database.SubmitChanges();
                            _resulet = true;
                            return _empss[0].rowID.ToString();
                        }
                        catch (Exception _ex)
                        {
                            _resulet = false;
                            return "f";
                        }
                    }
                    else
                    {
                        return "f";
                    }
                }
                finally
                {
                    if (_database != null)
                    {
                        _database.Dispose();
                    }
                }
            }
            
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            string _parm = e.Parameter;
            // Only parameter "0" sets e.Result. Any other parameter leaves the result unset.
            switch (_parm)
            {
                case "0": e.Result = Button_save_Click();
                    break;
            }
        }
        /// <summary>
        /// Removes the physical file behind the grid row that is being deleted. Any exception is
        /// swallowed, so a missing row or file does not stop the delete.
        /// </summary>
        protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext();
            try
            {
                //查询唯一值
                uploadFileImage emps = db.uploadFileImage.First(p => p.rowID == (Guid)e.Keys["rowID"]);
                // The file's location on disk is the stored absolute directory followed by the
                // saved file name.
                string delpath = emps.logoAbsolutePath + emps.logoNewName;
                uploadfile.DeleteFile(delpath);
            }
            catch (Exception _e)
            {
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// Template helper that reads the uploadFileImage bound at the row's visible index and
        /// returns its file type formatted for display.
        /// </summary>
        protected string GetFileType(GridViewDataItemTemplateContainer container)
        {
            uploadFileImage up = (uploadFileImage)ASPxGridView1.GetRow(container.VisibleIndex);
            return stringConver.FileType(up.logoFileType);
        }
        /// <summary>
        /// Same lookup as GetFileType, but the stored byte size is passed as a string to
        /// FormatFileSize for display.
        /// </summary>
        protected string GetFileSize(GridViewDataItemTemplateContainer container)
        {
            uploadFileImage up = (uploadFileImage)ASPxGridView1.GetRow(container.VisibleIndex);
            return stringConver.FormatFileSize(up.logoFileSize.ToString());
        }
    }
}
