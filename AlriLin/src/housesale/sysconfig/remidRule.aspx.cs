/*
 * Code-behind for a rule grid whose only working handler is RowUpdating. That handler copies the
 * edit-form text boxes into the values the grid writes back. Page_Load, the LinqDataSource1
 * selecting hook and RowInserting have empty bodies.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.Data;

using System.Data.SqlClient;
namespace AlriLin.housesale.sysconfig
{
    public partial class remidRule : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void LinqDataSource1_Selecting(object sender, LinqDataSourceSelectEventArgs e)
        {

        }
        protected void ASPxGridView1_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {

        }

        protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // The grid is taken from sender, so this handler works for whichever ASPxGridView it
            // is wired to.
            ASPxGridView gridView = (ASPxGridView)sender;

            // Each control is found by its ID in the grid's edit form template, and the cast
            // expects every ID to name an ASPxTextBox.
            ASPxTextBox ASPxTextBox1 = (ASPxTextBox)gridView.FindEditFormTemplateControl("ruleCode");
            ASPxTextBox ASPxTextBox2 = (ASPxTextBox)gridView.FindEditFormTemplateControl("ruleName");
            ASPxTextBox ASPxTextBox3 = (ASPxTextBox)gridView.FindEditFormTemplateControl("ruleFormula");
            ASPxTextBox ASPxTextBox4 = (ASPxTextBox)gridView.FindEditFormTemplateControl("Note");

            e.NewValues["rowID"] = Guid.NewGuid();
            // Text is copied without trimming, so leading or trailing spaces are stored as typed.
            e.NewValues["ruleCode"] = ASPxTextBox1.Text;
            e.NewValues["ruleName"] = ASPxTextBox2.Text;
            e.NewValues["ruleFormula"] = ASPxTextBox3.Text;
            e.NewValues["Note"] = ASPxTextBox4.Text;




        }
    }
}
