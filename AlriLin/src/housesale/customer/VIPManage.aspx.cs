/*
 * Runs the VIP customer list page. On every request it hides menu items 1 to 3 when the query
 * string menuType is "cx". On first load it fills the project combo for the employee held in
 * session. The popup menu toggles the grid's group panel and filter row, and exports the grid to
 * XLS or PDF. A client callback with parameter "2" deletes one selected grid row from VIPDetial
 * through the LINQ data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows.Forms;

using DevExpress.Web;

using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Web.Configuration;
using System.Security.Principal;

using System.Drawing.Imaging;

using AlriLin.Common;

using DevExpress.XtraReports.Web;

using DrateNor;

using AlriLinDB;

namespace AlriLin.housesale.customer
{
    public partial class VIPManage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // This check runs before the IsPostBack test, so the three items stay hidden on
            // postbacks and callbacks too, not just on first load.
            string typeValue = Request.QueryString["menuType"];
            switch (typeValue)
            {
                case "cx":
                    ASPxMenu1.Items[1].Visible = false;
                    ASPxMenu1.Items[2].Visible = false;
                    ASPxMenu1.Items[3].Visible = false;
                    break;
            }
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext dao = new RenbeZoDataClassesDataContext())
                {
                    long empID;
                    // If the session has no employee ID, or the value does not parse as a long,
                    // the combo is left unbound and empty.
                    if (Session["UserEmpID"] != null && long.TryParse(Session["UserEmpID"].ToString(), out empID))
                    {
                        // The project list is the projects returned by fn_projectNo for this
                        // employee, plus one extra row with number '%' and name 全部 added by union
                        // all, all sorted by projectNo.
                        DataSet newds = DBUtility.DbHelperSQL.Query("select projectNo,projectName from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(" + empID + ")) union all select '%','全部' order by projectNo");
                        projectNoComo.DataSource = newds;
                        projectNoComo.DataBind();
                        // Selects whichever row sorts first in the ordered result.
                        projectNoComo.SelectedIndex = 0;
                    }
                }
            }
        }

        protected void deleteRow()
        {
            using (RenbeZoDataClassesDataContext dao = new RenbeZoDataClassesDataContext())
            {
                // Only the last selected key is used, so when several rows are ticked just one of
                // them is deleted.
                List<object> fieldValues = (List<object>)grid1.GetSelectedFieldValues(new string[] { "rowID" });
                if (fieldValues.Count > 0)
                {
                    string rowID = fieldValues[fieldValues.Count - 1].ToString();
                    VIPDetial delRow = new VIPDetial();
                    // The key is compared as a string against rowID.ToString(), so the grid value
                    // must match that text form exactly.
                    var list1 =
                        from p in dao.VIPDetial
                        where p.rowID.ToString() == rowID
                        select p;
                    delRow = list1.FirstOrDefault();
                    // If no row matches, for example because it was already deleted, nothing is
                    // submitted.
                    if (delRow == null)
                        return;
                    dao.VIPDetial.DeleteOnSubmit(delRow);
                    dao.SubmitChanges();
                }
            }
        }
    



        protected void ASPxPopupMenu1_ItemClick(object sender, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Each name is tested on its own, so an item whose name matches none of these does
            // nothing.
            if (e.Item == null)
                return;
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
                // Writes the exported file straight into the current response instead of
                // re-rendering the page.
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }
        }


        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            string param;
            param = e.Parameter;
            //删除记录
            switch (param)
            {

                // Only "2" does any work; "4" and "0" are accepted and ignored, and any other
                // value falls through the switch with no effect.
                case "2":
                    {
                        deleteRow();

                        break;
                    }
                case "4":
                    {
                        break;
                    }
                case "0":
                    {
                        break;
                    }
            }
        }   
    }
}
