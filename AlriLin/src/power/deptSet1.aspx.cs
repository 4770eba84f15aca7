/*
 * Backs a grid, grid1, that edits organisation rows through an edit-form template holding orgCode
 * and orgName text boxes. Because those editors sit in a template, their text is copied into the
 * grid's NewValues on both update and insert, so the data source receives them. Whenever a save
 * fails, the grid shows one fixed message instead of its own error text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using DevExpress.Web;
using DevExpress.Web.ASPxButton;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxDateEditors;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxUploadControl;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq.Helpers;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.Web.Data;

using DBUtility;
using System.Data;
using AlriLinDB;

namespace AlriLin.power
{
    public partial class deptSet1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// The template text boxes are found by ID and their text is written into NewValues before
        /// the update reaches the data source; without this the edited code and name would not be
        /// among the new values.
        /// </summary>
        protected void grid1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            ASPxGridView gridView = (ASPxGridView)sender;
            ASPxTextBox txtBox = (ASPxTextBox)gridView.FindEditFormTemplateControl("orgCode");
            ASPxTextBox txtBox2 = (ASPxTextBox)gridView.FindEditFormTemplateControl("orgName");
            e.NewValues["orgCode"] = txtBox.Text;
            e.NewValues["orgName"]=txtBox2.Text;
        }
        /// <summary>
        /// Inserts need the same copy as updates, since the new-row form uses the same template
        /// editors.
        /// </summary>
        protected void grid1_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            ASPxGridView gridView = (ASPxGridView)sender;
            ASPxTextBox txtBox = (ASPxTextBox)gridView.FindEditFormTemplateControl("orgCode");
            ASPxTextBox txtBox2 = (ASPxTextBox)gridView.FindEditFormTemplateControl("orgName");
            e.NewValues["orgCode"] = txtBox.Text;
            e.NewValues["orgName"] = txtBox2.Text;
        }
        protected void grid1_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            if (e.DataColumn.FieldName == "unitCode")
            {
                
            }
        }
        /// <summary>
        /// Every error is replaced with the same message, which asks the user to check whether the
        /// organisation code is a duplicate.
        /// </summary>
        protected void grid1_CustomErrorText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewCustomErrorTextEventArgs e)
        {
            e.ErrorText = "数据保存失败，请检查机构代码是否重复！";
        }
    }
}
