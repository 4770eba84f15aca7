/*
 * Fills a project drop-down for the signed-in employee and lets a popup menu show or hide the
 * grid's group panel and filter row, or export the grid. On the first request only, Page_Load
 * reads the employee ID from session, queries that employee's projects plus an extra '%' row,
 * binds them to ASPxCB_projectNo and selects the first row. Postbacks keep the list already bound.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using AlriLinDB;


namespace AlriLin.housesale.StatReport
{
    public partial class houseSaleControl : System.Web.UI.Page
    {
        private string s_projectNo;

        private int rowCount = 0;
        public String[] strp = new String[3];
        

        protected void Page_Load(object sender, EventArgs e)
        {
            refreshOperatorList();
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext myaccess = new RenbeZoDataClassesDataContext())
                {
                    //检索项目代码下拉框
                    if (Session["UserEmpID"] != null)
                    {
                        // int.Parse throws if the session value is not an integer, so the page
                        // load stops here. The union adds a '%' row labelled 全部, and the whole set
                        // is ordered by projectNo, so SelectedIndex 0 selects whichever row sorts
                        // first.
                        DataSet dset = DBUtility.DbHelperSQL.Query("select projectNo,projectName from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(" + int.Parse(Session["UserEmpID"].ToString()) + ")) union all select '%','全部' order by projectNo");

                        ASPxCB_projectNo.DataSource = dset;
                        ASPxCB_projectNo.DataBind();
                        ASPxCB_projectNo.SelectedIndex = 0;
                    }
                    
                }
            }
        }
        private void refreshOperatorList()
        {
            using (RenbeZoDataClassesDataContext myaccess = new RenbeZoDataClassesDataContext())
            {

            }
        }

        protected void ASPxPopupMenu1_ItemClick(object sender, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Each item name is tested on its own, and a name that matches none of them changes
            // nothing. The two export items write the grid straight into the current response.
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
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }
        }

        protected void gridData_ProcessColumnAutoFilter(object sender, ASPxGridViewAutoFilterEventArgs e)
        {
            
        }
    }
}
