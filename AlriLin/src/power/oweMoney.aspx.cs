/*
 * Code-behind for a page holding a DevExpress grid, its exporter and a popup menu. Clicking a
 * popup menu item either shows or hides the grid's group panel and filter row, or streams the
 * grid's contents to the browser as an XLS or PDF file. Page load does no work.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxMenu;

namespace AlriLin.power
{
    public class oweMoney : System.Web.UI.Page
    {
        /// <summary>
        /// These controls are assigned by ASP.NET from the elements with matching IDs in the page
        /// markup.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.SqlDataSource SqlDataSource2;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu2;
        protected DevExpress.Web.ASPxGridView.ASPxGridView grid1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Matches the clicked item's Name exactly and case-sensitively. The names are all
        /// distinct, so at most one branch runs, and an unknown name changes nothing.
        /// </summary>
        protected void ASPxPopupMenu1_ItemClick(object sender, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // A click that carries no item is ignored rather than dereferenced.
            if (e.Item == null) return;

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
                // Writes the export file into the current HTTP response in place of the normal
                // page output.
                this.gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                this.gridExport.WritePdfToResponse();
            }
        }
    }
}
