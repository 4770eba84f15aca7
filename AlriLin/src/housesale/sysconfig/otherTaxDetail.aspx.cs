/*
 * Runs the management grid for otherTaxDetail rows. A client callback with the parameter "2"
 * deletes one selected row from the database. Items in the popup menu, matched by name, show or
 * hide the grid's group panel and filter row. Two other items export the grid through gridExport
 * as XLS or PDF written to the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Web.ASPxCallback;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Export;
using DevExpress.Web.ASPxMenu;
using AlriLinDB;

namespace AlriLin.housesale.sysconfig
{
    public class otherTaxDetail : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ASPxPopupMenu ASPxPopupMenu1;
        protected System.Web.UI.WebControls.SqlDataSource linqDataProjectNo;
        protected System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected ASPxGridViewExporter gridExport;
        protected System.Web.UI.WebControls.HiddenField myhidden;
        protected ASPxCallback ASPxCallback1;
        protected ASPxMenu ASPxMenu1;
        protected ASPxGridView grid1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #region 批量操作
        /// <summary>
        /// Only the last value in the selection is deleted, so each callback removes at most one
        /// row.
        /// </summary>
        protected void deleteRow()
        {
            using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
            {
                // Reads the rowID values of the rows currently selected in grid1.
                List<object> values = grid1.GetSelectedFieldValues("rowID").ToList();
                if (values.Count > 0)
                {
                    string s_rowID = values[values.Count - 1].ToString();
                    // The type is fully qualified because this page class has the same name as the
                    // entity class.
                    AlriLinDB.otherTaxDetail p = dc.otherTaxDetail.Where(x => x.rowID.ToString() == s_rowID).FirstOrDefault();
                    // If the row no longer exists, the method returns without changing anything.
                    if (p == null)
                    {
                        return;
                    }
                    dc.otherTaxDetail.DeleteOnSubmit(p);
                    dc.SubmitChanges();

                }
            }
        }
        #endregion

        #region 页面内客户端回调
        protected void ASPxCallback1_Callback(object source, CallbackEventArgs e)
        {
            // Any parameter other than "2" is ignored.
            string opt = e.Parameter;
            switch (opt)
            {
                case "2":       //删除操作
                    deleteRow();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 菜单操作
        protected void ASPxPopupMenu1_ItemClick(object source, MenuItemEventArgs e)
        {
            // A click with no item does nothing.
            if (e.Item == null)
            {
                return;
            }

            // Each check compares the item name separately, and at most one of the listed names
            // can match a given item.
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
                // The exporter writes the file into the current response instead of the page.
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }
        }

        #endregion

    }
}
