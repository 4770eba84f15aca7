/*
 * Backs a finance inquiry page with a project drop-down and a grid. On the first request it fills
 * itemsNameComboBox with the projects the session's employee may see, plus one catch-all entry. A
 * popup menu then toggles the grid's group panel and filter row, or streams the grid's contents as
 * an XLS or PDF file through gridExport.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxPager;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxMenu;
using DevExpress.XtraPrinting;
using AlriLin.Common;
using DevExpress.Web.ASPxGridView.Export;

namespace AlriLin.housesale.finance
{
    public partial class inquireShousesource : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // The combo box is filled only on the first request, so a postback keeps the user's
            // selection instead of resetting it.
            if (!IsPostBack)
            {
                using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    // With no UserEmpID in session the combo box stays empty.
                    if (Session["UserEmpID"] != null)
                    {
                        SqlParameter empParam = new SqlParameter("@UserEmpID", Session["UserEmpID"].ToString());
                        // The employee id is passed as a SQL parameter, not spliced into the text.
                        // A row with value '%' and text 全部 is unioned in, and the whole list is
                        // sorted by projectNo.
                        System.Data.DataSet ds = DBUtility.DbHelperSQL.Query("select projectNo,projectName from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(@UserEmpID)) union all select '%','全部' order by projectNo", empParam);
                        itemsNameComboBox.DataSource = ds;
                        itemsNameComboBox.DataBind();
                        // This selects whichever row sorts first after the ORDER BY.
                        itemsNameComboBox.SelectedIndex = 0;
                    }
                }
            
            }
        }






        /// <summary>
        /// Each menu item is matched by its Name, and names that match nothing do nothing.
        /// </summary>
        protected void ASPxPopupMenu1_ItemClick(object sender, MenuItemEventArgs e)
        {



            if (e.Item != null)
            {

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
                    // Both export branches write the file into the current response rather than
                    // returning to the page.
                    gridExport.WriteXlsToResponse();
                }
                if (e.Item.Name == "exportPDF")
                {
                    gridExport.WritePdfToResponse();
                }
            }

        }
    }
}
