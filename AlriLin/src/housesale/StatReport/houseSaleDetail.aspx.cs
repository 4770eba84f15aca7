/*
 * Code-behind for a report page that fills a project selector and a date picker on the first
 * request, and serves a popup menu that changes how grid1 is displayed or exports it. Page_Load
 * runs on every request but binds the controls only when the request is not a postback. The menu
 * handler picks its action from the clicked item's Name. Each action either toggles the grid's
 * group panel or filter row, or streams the grid's data through gridExport.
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

using DevExpress.Web.ASPxClasses;
using DevExpress.XtraPrinting;
using DevExpress.Web.ASPxGridView.Export;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Web.ASPxGridView;

using AlriLinDB;



namespace AlriLin.housesale.StatReport
{
    public class houseSaleDetail : System.Web.UI.Page
    {
        public string[] strp = new string[3];
        String s_projectNo;
        int rowCount;

        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected ASPxGridViewExporter gridExport;
        protected HiddenField hiddenHouseNo;
        protected HiddenField hiddenBussNo;
        protected SqlDataSource SqlDataSource1;
        protected HiddenField hiddenState;
        protected HiddenField hiddenbusinFlag;
        protected DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;
        protected Label Label1;
        protected DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCB_projectNo;
        protected Label Label2;
        protected DevExpress.Web.ASPxEditors.ASPxDateEdit ASPxDateEdit1;
        protected DevExpress.Web.ASPxGridView.ASPxGridView grid1;

        #region

        protected void Page_Load(object sender, EventArgs e)
        {
            refreshOperatorList();

            // Binding only on the first request keeps the user's chosen project and date across
            // postbacks; rebinding each time would reset them to index 0 and today.
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext context = new RenbeZoDataClassesDataContext())
                {
                    if (Session["UserEmpID"] != null)
                    {
                        long empID;
                        // With no session employee ID, or one that does not parse as a long, the
                        // combo box stays unbound, but the date is still set below.
                        if (long.TryParse(Session["UserEmpID"].ToString(), out empID))
                        {
                            // Lists the projects returned by dbo.fn_projectNo for this employee,
                            // plus one extra row with value '%' and the text 全部 ("all").
                            DataSet ds = DBUtility.DbHelperSQL.Query("select projectNo,projectName from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(" + empID + ")) union all select '%','全部' order by projectNo");
                            ASPxCB_projectNo.DataSource = ds;
                            ASPxCB_projectNo.DataBind();
                            // Index 0 is whichever row sorts first by projectNo, which may be the
                            // extra '%' row or a real project.
                            ASPxCB_projectNo.SelectedIndex = 0;
                        }
                    }

                    ASPxDateEdit1.Date = DateTime.Now;
                }
            }
        }
        #endregion

        private void refreshOperatorList()
        {
            using (RenbeZoDataClassesDataContext context = new RenbeZoDataClassesDataContext())
            {
            }
        }

        protected void ASPxPopupMenu1_ItemClick(object sender, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Returns early if the click carries no item.
            if (e.Item == null) return;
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
                // Both exports write the file into the current response in place of the page's
                // normal output.
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }
        }

        protected void gridData_ProcessColumnAutoFilter(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewAutoFilterEventArgs e)
        {

        }
    }
}
