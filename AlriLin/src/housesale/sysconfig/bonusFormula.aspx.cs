/*
 * Code-behind for an editable grid of bonus rules with code, name, condition, formula and note
 * columns. The insert and update handlers read the edit-form template text boxes and copy their
 * text into the grid's new values; the insert also gives each row a fresh Guid as rowID. A popup
 * menu toggles the group panel and filter row and exports the grid to XLS or PDF through
 * gridExport.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Data.Filtering;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Export;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.Data;
using AlriLinDB;
using System.Web.Configuration;

namespace AlriLin.housesale.sysconfig
{
    public partial class bonusFormula : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void grid_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            ASPxGridView gridView = (ASPxGridView)sender;
            // Controls are looked up by ID in the edit form template, so these names must match
            // the IDs in the markup, or the Text reads below fail.
            ASPxTextBox code = (ASPxTextBox)gridView.FindEditFormTemplateControl("Code");
            ASPxTextBox codeName = (ASPxTextBox)gridView.FindEditFormTemplateControl("codeName");
            ASPxTextBox ruleCondition = (ASPxTextBox)gridView.FindEditFormTemplateControl("ruleCondition");
            ASPxTextBox formula = (ASPxTextBox)gridView.FindEditFormTemplateControl("bonusFormula");
            ASPxTextBox note = (ASPxTextBox)gridView.FindEditFormTemplateControl("Note");

            // Only an insert creates the key; the update handler leaves rowID alone, so the
            // existing key still identifies the row.
            e.NewValues["rowID"] = Guid.NewGuid();
            e.NewValues["Code"] = code.Text;
            e.NewValues["codeName"] = codeName.Text;
            e.NewValues["ruleCondition"] = ruleCondition.Text;
            e.NewValues["bonusFormula"] = formula.Text;
            e.NewValues["Note"] = note.Text;
        }

        protected void grid_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            ASPxGridView gridView = (ASPxGridView)sender;
            ASPxTextBox code = (ASPxTextBox)gridView.FindEditFormTemplateControl("Code");
            ASPxTextBox codeName = (ASPxTextBox)gridView.FindEditFormTemplateControl("codeName");
            ASPxTextBox ruleCondition = (ASPxTextBox)gridView.FindEditFormTemplateControl("ruleCondition");
            ASPxTextBox formula = (ASPxTextBox)gridView.FindEditFormTemplateControl("bonusFormula");
            ASPxTextBox note = (ASPxTextBox)gridView.FindEditFormTemplateControl("Note");

            // These are the same fields as on insert, and the template box text replaces whatever
            // the grid collected itself.
            e.NewValues["Code"] = code.Text;
            e.NewValues["codeName"] = codeName.Text;
            e.NewValues["ruleCondition"] = ruleCondition.Text;
            e.NewValues["bonusFormula"] = formula.Text;
            e.NewValues["Note"] = note.Text;
        }

        protected void ASPxPopupMenu1_ItemClick(object source, MenuItemEventArgs e)
        {
            // Each name is tested separately, but an item has only one name, so at most one action
            // runs per click.
            if (e.Item == null) return;

            if (e.Item.Name == "trueGroup")
            {
                grid.Settings.ShowGroupPanel = true;
            }
            if (e.Item.Name == "falseGroup")
            {
                grid.Settings.ShowGroupPanel = false;
            }
            if (e.Item.Name == "trueFilter")
            {
                grid.Settings.ShowFilterRow = true;
            }
            if (e.Item.Name == "falseFilter")
            {
                grid.Settings.ShowFilterRow = false;
            }
            if (e.Item.Name == "exportXLS")
            {
                // Both exports write the file into the current response in place of the page
                // output for this request.
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }
        }
    }
}
