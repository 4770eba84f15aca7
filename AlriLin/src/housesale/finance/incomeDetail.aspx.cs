/*
 * Code-behind for a DevExpress grid page whose server callbacks act on houseGatheringDetail rows.
 * On first load it fills the project combo box with the projects that dbo.fn_projectNo returns for
 * the session's employee, and presets the date range to the current month. The menuType query
 * value can hide two items of the top menu. One client callback deletes a row by its rowID,
 * another stores a matched rowID in session, and the popup menu toggles grid panels or exports the
 * grid. A generated resource accessor and an empty About page share the file.
 */
using System;
using System.Collections.Generic;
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
using DevExpress.Web.ASPxGridView;
using DBUtility;
namespace AlriLin.housesale.finance
{
    public class incomeDetail : System.Web.UI.Page
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        /// <summary>
        /// Exporter used by the popup menu's export items; it writes the grid's data straight to
        /// the HTTP response.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        /// <summary>
        /// Its callback deletes the row whose rowID text equals the callback parameter.
        /// </summary>
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        /// <summary>
        /// Its callback looks up a row by rowID and records it in Session["rowID"].
        /// </summary>
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataAcceptType;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataItemsName;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataPayType;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu2;
        /// <summary>
        /// Bound in Page_Load to projectNo/projectName rows for the logged-in employee.
        /// </summary>
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox projectNoComo;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseNameTextBox;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox roomNoTextBox;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox acceptTypeComboBox;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit beginDateEdit;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit endDateEdit;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox payTypeComboBox;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox itemsNameComboBox;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request, postbacks included, because the menu visibility below depends
            // on it each time.
            String menuType = Request.QueryString["menuType"];
            // Filter defaults are set only on the first GET, so values the user picks survive
            // postbacks.
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext wsdb = new RenbeZoDataClassesDataContext())
                {
                    // Without a UserEmpID in session the project combo box is left unbound and
                    // empty.
                    if (Session["UserEmpID"] != null)
                    {
                        // Joins the employee's projects with one extra row whose projectNo is '%'.
                        // The union is sorted as a whole by projectNo.
                        DataSet projNoList = DbHelperSQL.Query("select projectNo,projectName from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(@empID)) union all select '%','全部' order by projectNo", new SqlParameter("@empID", Session["UserEmpID"]));
                        projectNoComo.DataSource = projNoList;
                        projectNoComo.DataBind();
                        // Selects whichever row sorts first after the ORDER BY.
                        projectNoComo.SelectedIndex = 0;
                    }
                }

                // Begin date is the first day of the current month, built as a yyyy-MM-01 string.
                beginDateEdit.Value = DateTime.Now.ToString("yyyy-MM-01");
                // End date is the last day of the current month. The first of the month is parsed,
                // one month is added, and one day is taken away. Traced for a day in March: 1
                // March becomes 1 April, then 31 March. In a leap-year February it ends on the
                // 29th.
                endDateEdit.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01")).AddMonths(1).AddDays(-1).ToShortDateString();
                
                
            }
            
            // Only "cx" changes anything; any other value, or none, leaves all menu items visible.
            switch (menuType)
            {
                case "cx":
                    {
                        // Items at indexes 1 and 2 are hidden by position, so reordering the
                        // menu's items changes what gets hidden.
                        ASPxMenu2.Items[1].Visible = false;
                        ASPxMenu2.Items[2].Visible = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Deletes at most one houseGatheringDetail row, the first one whose rowID text equals rid.
        /// </summary>
        protected void deleteRow(string rid)
        {
            using (RenbeZoDataClassesDataContext wsdb = new RenbeZoDataClassesDataContext())
            {
                // The key is compared as text, so rid must match the exact string form of rowID.
                List<houseGatheringDetail> row = (from p in wsdb.houseGatheringDetail where p.rowID.ToString() == rid select p).ToList();

                // With no match nothing is queued, and SubmitChanges below runs with no pending
                // changes and writes nothing.
                if (row.Count != 0)
                {
                    wsdb.houseGatheringDetail.DeleteOnSubmit(row[0]);
                }
                wsdb.SubmitChanges();
            }
        }

        /// <summary>
        /// The client passes the target row's rowID as the callback parameter.
        /// </summary>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            deleteRow(e.Parameter);
        }


        /// <summary>
        /// Finds the row named by the parameter and remembers its rowID in session for later
        /// requests.
        /// </summary>
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (RenbeZoDataClassesDataContext wsdb = new RenbeZoDataClassesDataContext())
            {
                try
                {
                    // First throws when no row matches. The catch then leaves any earlier
                    // Session["rowID"] value in place.
                    houseGatheringDetail p = (from r in wsdb.houseGatheringDetail where r.rowID.ToString() == e.Parameter select r).First();
                    Session["rowID"] = p.rowID.ToString();
                }
                catch (Exception) {}
            }

        }

        /// <summary>
        /// Each named item is checked separately. The group-panel and filter-row items set grid
        /// settings for this request, and the export items write a file.
        /// </summary>
        protected void ASPxPopupMenu1_ItemClick(object sender, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Clicks on no item are ignored.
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
                // Streams an XLS of the grid to the browser in place of the page's normal
                // response.
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                // Same as above, but writes the grid as a PDF.
                gridExport.WritePdfToResponse();
            }
        }
    }
}
namespace Resources
{
    using System;
    /// <summary>
    /// Strongly typed accessor for the ASPxTreeList string resources kept in App_GlobalResources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DevExpress_Web_ASPxTreeList_v11_1 {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DevExpress_Web_ASPxTreeList_v11_1() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The ResourceManager is created on first access and cached in the static field
                // for later lookups.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.DevExpress_Web_ASPxTreeList_v11_1", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each property looks up its key at call time, so results follow Culture and the deployed
        /// resource files.
        /// </summary>
        internal static string ASPxTreeListStringId_Alt_Collapse {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.Alt_Collapse", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_Alt_DragAndDropHideColumnIcon {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.Alt_DragAndDropHideColumnIcon", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_Alt_Expand {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.Alt_Expand", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_Alt_SortedAscending {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.Alt_SortedAscending", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_Alt_SortedDescending {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.Alt_SortedDescending", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_CommandCancel {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.CommandCancel", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_CommandDelete {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.CommandDelete", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_CommandEdit {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.CommandEdit", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_CommandNew {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.CommandNew", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_CommandUpdate {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.CommandUpdate", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_ConfirmDelete {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.ConfirmDelete", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_CustomizationWindowCaption {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.CustomizationWindowCaption", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_PopupEditFormCaption {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.PopupEditFormCaption", resourceCulture);
            }
        }

        internal static string ASPxTreeListStringId_RecursiveDeleteError {
            get {
                return ResourceManager.GetString("ASPxTreeListStringId.RecursiveDeleteError", resourceCulture);
            }
        }
    }
}
namespace AlriLin 
{
    /// <summary>
    /// Page with no server-side logic; its Page_Load is empty.
    /// </summary>
    public class About : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
