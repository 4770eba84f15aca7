/*
 * Backs an invoice-detail list page. On the first load it fills a project combo with the session
 * employee's projects plus a '%' entry and sets the date range to the current month. A query
 * string menuType of "cx" hides menu items 1 and 2 on every request. Client callbacks either
 * delete an invoiceDetail row by rowID or store a chosen rowID in Session. A popup menu toggles
 * the grid's group panel and filter row, and exports the grid as XLS or PDF.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlriLinDB;
using System.Collections.Generic;

using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxCallback;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.Web.ASPxClasses;
using DBUtility;
namespace AlriLin.housesale.finance
{
    public partial class invoiceDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext wg = new RenbeZoDataClassesDataContext())
                {
                    // Without UserEmpID in Session, the combo is left unbound.
                    if (Session["UserEmpID"] != null)
                    {
                        // The employee id is passed as a SQL parameter. SelectedIndex 0 then picks
                        // whichever row the ORDER BY puts first.
                        DataSet ds = DBUtility.DbHelperSQL.Query("select projectNo,projectName from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(@empID)) union all select '%','全部' order by projectNo", new SqlParameter("@empID", Session["UserEmpID"]));
                        projectNoComo.DataSource = ds;
                        projectNoComo.DataBind();
                        projectNoComo.SelectedIndex = 0;
                    }
                }
                beginDateEdit.Value = DateTime.Now.ToString("yyyy-MM-01");
                // Parses the first day of this month, adds one month and steps back one day to get
                // the last day. For example, starting from March 1 and stepping back gives
                // February 28 in a non-leap year. The output format follows the server culture.
                endDateEdit.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01")).AddMonths(1).AddDays(-1).ToShortDateString();

            }

            string menu_type = Request.QueryString["menuType"];
            switch (menu_type)
            {
                case "cx":
                    ASPxMenu2.Items[1].Visible = false;
                    ASPxMenu2.Items[2].Visible = false;
                    break;
            }
        }

        protected void deleteRow(string rid)
        {
            using (RenbeZoDataClassesDataContext wg = new RenbeZoDataClassesDataContext())
            {
                // Matches on the GUID converted to string and deletes only the first match. With
                // no match, SubmitChanges runs with nothing pending.
                List<AlriLinDB.invoiceDetail> rows = wg.invoiceDetail.Where(p => p.rowID.ToString() == rid).ToList();
                if (rows.Count != 0)
                {
                    wg.invoiceDetail.DeleteOnSubmit(rows[0]);
                }
                wg.SubmitChanges();
            }

        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
           
                     deleteRow(e.Parameter);
            
                  
        }
        protected void ASPxCallback2_Callback(object source, CallbackEventArgs e)
        {
            using (RenbeZoDataClassesDataContext wg = new RenbeZoDataClassesDataContext())
            {
              try
                {
                    // First throws when no row matches. The catch then removes any earlier rowID,
                    // so Session holds a value only for an existing row.
                    var row = wg.invoiceDetail.First(p => p.rowID.ToString() == e.Parameter);

                    Session["rowID"] = row.rowID.ToString();
                }
                catch (Exception)
                {
                    Session.Remove("rowID");
                  
                }


            }
        }

        protected void ASPxPopupMenu1_ItemClick(object sender, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            if (e.Item == null)

                return;
            // Every name is checked separately. Export items write the file straight into the
            // current response.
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
