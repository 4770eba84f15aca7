/*
 * Lists projects, deletes one on request and records in session which project is being worked on.
 * Page_Load binds every project, sorted by regDate, to ASPxComboBox1 on each request, and
 * ASPxCallback3 repeats that bind. ASPxCallback1 either rebinds grid1 or deletes the project whose
 * rowID it receives. ASPxCallback2 copies a chosen project's rowID, number and name into session.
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
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxClasses;

namespace AlriLin.housesale.project
{
    public partial class projectList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            using (RenbeZoDataClassesDataContext myaccess = new RenbeZoDataClassesDataContext())
            {
                //检索项目代码下拉框
                var pro = myaccess.projectDeatil.ToList().OrderBy(p => p.regDate);
                ASPxComboBox1.DataSource = pro;
                ASPxComboBox1.DataBind();
            }
        }

        protected void deleteRow(string rid)
        {
            using (RenbeZoDataClassesDataContext myaccess = new RenbeZoDataClassesDataContext())
            {
                // rowID is compared as text with the callback parameter. An unknown or empty value
                // matches nothing, and the method returns before any change is made.
                var projectfull = myaccess.projectDeatil.Where(p => p.rowID.ToString() == rid).ToList();
                if (projectfull.Count == 0)
                {
                    return;
                }
                var projectone = projectfull[0];
                //删除项目数据
                myaccess.projectDeatil.DeleteOnSubmit(projectone);
                myaccess.SubmitChanges();
                //删除物理图片文件
                string strFile = projectone.logoAbsolutePath + projectone.logoNewName;
                // SubmitChanges has already removed the database row. Any error while deleting the
                // logo file is ignored so the procedure call below still runs, and the in-memory
                // entity still supplies projectNo.
                try
                {
                    AlriLinDB.uploadfile.DeleteFile(strFile);
                }
                catch (Exception)
                {
                }

                //调用项目删除历史临时保存
                string strSQL = "exec pro_deleteProject '" + (projectfull[0].projectNo ?? "").Replace("'", "''") + "','删除项目'";
                DBUtility.DbHelperSQL.ExecuteSql(strSQL);
                grid1.DataBind();

                // After a deletion the session points to the first remaining project. If none
                // remain, the session values are left unchanged.
                var projectList = myaccess.projectDeatil.ToList();
                if (projectList.Count > 0)
                {
                    Session["projectNo"] = projectList[0].projectNo;
                    Session["projectName"] = projectList[0].projectName;
                }
            }
        }

        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            if (e.Parameter == "0")
            {
                grid1.DataBind();
            }
            else
            {
                deleteRow(e.Parameter);
            }
        }

        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {

            using (RenbeZoDataClassesDataContext myaccess = new RenbeZoDataClassesDataContext())
            {
                // First throws if no project has this rowID. The session keys are written in
                // order, so a null projectNo or projectName throws after rowID has already been
                // stored.
                var project = myaccess.projectDeatil.Where(p => p.rowID.ToString() == e.Parameter).First();
                Session["rowID"] = project.rowID.ToString();
                Session["projectNo"] = project.projectNo.ToString();
                Session["projectName"] = project.projectName.ToString();
            }
        }

        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (RenbeZoDataClassesDataContext myaccess = new RenbeZoDataClassesDataContext())
            {
                var pro = myaccess.projectDeatil.ToList().OrderBy(p => p.regDate);
                ASPxComboBox1.DataSource = pro;
                ASPxComboBox1.DataBind();
            }
        }
}
}
