/*
 * Backs a payment-mode list page. A grid of payMode records has a popup menu that toggles the
 * grid's group panel and filter row or exports the grid. A callback handles deletion: the client
 * sends parameter "2", the callback reads the rowID values of the selected grid rows and removes
 * the matching database row. Parameter "0" is accepted and does nothing.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxCallback;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Export;
using AlriLinDB;
using AlriLin.CommPublic;

namespace AlriLin.housesale.sysconfig
{
    public class payMode : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ASPxPopupMenu ASPxPopupMenu1;
        protected SqlDataSource linqDataProjectNo;
        protected SqlDataSource SqlDataSource1;
        protected ASPxGridViewExporter gridExport;
        protected HiddenField myhidden;
        protected ASPxCallback ASPxCallback1;
        protected ASPxMenu ASPxMenu1;
        protected ASPxGridView grid1;

        protected void Page_Load(object sender, EventArgs e)
        {
 
        }

     

       

        /// <summary>
        /// Deletes one record at most, using the last value in the list of selected rowIDs; with no
        /// selection nothing happens. Example: values A, B and C delete only C's record.
        /// </summary>
        protected void deleteRow()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext d =
            new AlriLinDB.RenbeZoDataClassesDataContext())
            {

                List<Object> items = new List<object>();

                items = (List<Object>)this.grid1.GetSelectedFieldValues("rowID");

                if (items.Count > 0)
                {
                    String s_rowID = items[items.Count - 1].ToString();


                    // Rows are matched by comparing the text of rowID with the selected value's
                    // text. If no row matches, the method returns without a change.
                    AlriLinDB.payMode item = d.payMode.Where(p => p.rowID.ToString() == s_rowID).FirstOrDefault();
                    if (item == null)
                        return;

                    // The delete is only queued here; it reaches the database when SubmitChanges
                    // runs.
                    d.payMode.DeleteOnSubmit(item);
                    d.SubmitChanges();

                }

            }
        }

        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            switch (e.Parameter)
            {
                case "2":       //删除

                    deleteRow();

                    break;

                case "0":

                    break;

                
            }
        }

        /// <summary>
        /// Each item name is tested in turn, and names that match no test have no effect. The
        /// export items write an Excel or PDF file of the grid into the response.
        /// </summary>
        protected void ASPxPopupMenu1_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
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
    }
}
