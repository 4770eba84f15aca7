/*
 * Adds or edits one buildingUnit row. On every request the query string supplies opt (the mode)
 * and rowID (the row being edited). On first load with opt "e", the stored unit is copied into the
 * editors. A client callback with parameter "0" runs save, which either inserts a new unit under
 * the session's project and building or updates the matched row. Save returns "t" or "f" as the
 * callback result.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxTabControl;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using System.Data.SqlClient;
using AlriLinDB;

namespace AlriLin.housesale.houseBuild
{
    public class houseCreateGuideUnitAdd : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox unitNo;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox unitName;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox roomNum;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox lineCount;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox columnCount;
        protected DevExpress.Web.ASPxEditors.ASPxMemo Note;

        /// <summary>
        /// These fields are not kept between requests. Page_Load therefore re-reads them on every
        /// request, including callbacks, before save uses them.
        /// </summary>
        private string optType = "";
        private string rowID;
        protected void Page_Load(object sender, EventArgs e)
        {
            optType = Request.QueryString["opt"];
            rowID = Request.QueryString["rowID"];
            if (!Page.IsPostBack)
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    // This comparison is case-sensitive, unlike the ToLower check in save, so only
                    // a lowercase "e" loads the existing row.
                    if (optType == "e" && !string.IsNullOrEmpty(rowID))
                    {
                        // The row is matched on the string form of its Guid key, so the query
                        // value is compared as text.
                        var obj = (from p in db.buildingUnit where p.rowID.ToString() == rowID select p).ToList();
                        // When no row matches, the editors stay empty and nothing else happens.
                        if (obj.Count == 0) return;
                        unitNo.Text = obj[0].unitNo;
                        unitName.Text = obj[0].unitName;
                        roomNum.Text = obj[0].roomNum;
                        columnCount.Text = obj[0].columnCount.ToString();
                        lineCount.Text = obj[0].lineCount.ToString();
                        unitName.Text = obj[0].unitName;
                        Note.Text = obj[0].Note;
                    }
                }
            }
        }
        protected string save()
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                // Any opt other than "a" (in either case) takes the update branch below.
                if (optType.ToLower() == "a")
                {
                    // Both session keys must be present. Otherwise the insert is refused with "f"
                    // before any row is built.
                    if (Session["projectNo"] == null || Session["buildingNo"] == null) return "f";
                    buildingUnit building = new buildingUnit();
                    // Each new unit gets a fresh Guid key. The project and building numbers come
                    // from session rather than from the form.
                    building.rowID = Guid.NewGuid();
                    building.buildingsNo = Session["buildingNo"].ToString();
                    building.projectNo = Session["projectNo"].ToString();
                    // columnCount and lineCount must hold integer text, because int.Parse throws
                    // on anything else.
                    building.columnCount = int.Parse(columnCount.Text);
                    building.lineCount = int.Parse(lineCount.Text);
                    building.Note = Note.Text;
                    building.roomNum = roomNum.Text;
                    building.unitName = unitName.Text;
                    building.unitNo = unitNo.Text;
                    db.buildingUnit.InsertOnSubmit(building);
                }
                else
                {
                    var list = (from p in db.buildingUnit where p.rowID.ToString() == rowID select p).ToList();
                    // When rowID matches nothing, no change is pending. SubmitChanges then still
                    // succeeds and "t" is returned.
                    if (list.Count > 0)
                    {
                        list[0].unitNo = unitNo.Text;
                        list[0].unitName = unitName.Text;
                        list[0].roomNum = roomNum.Text;
                        list[0].columnCount = int.Parse(columnCount.Text);
                        list[0].lineCount = int.Parse(lineCount.Text);
                        list[0].Note = Note.Text;
                    }
                }
                // A failure of SubmitChanges is reported only as "f"; the exception itself is not
                // passed on.
                try
                {
                    db.SubmitChanges();
                    return "t";
                }
                catch (Exception ex)
                {
                    return "f";
                }
            }
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Only parameter "0" triggers a save. Any other parameter leaves e.Result unset.
            if (e.Parameter == "0")
            {
                e.Result = save();
            }
        }

    }
}
