#pragma warning disable 1591

namespace HouseWebApplication {
    
    
    public partial class chooseQuery {
        
        /// <summary>
        /// Head1 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        /// <summary>
        /// form1 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// ScriptManager1 控件。
        /// </summary>
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        /// <summary>
        /// UpdatePanel1 控件。
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        /// <summary>
        /// ASPxPopupMenu1 控件。
        /// </summary>
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;

        /// <summary>
        /// ASPxMenu1 控件。
        /// </summary>
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;

        /// <summary>
        /// Label3 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label3;

        /// <summary>
        /// programNameTextBox 控件。
        /// </summary>
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox programNameTextBox;

        /// <summary>
        /// Label4 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label4;

        /// <summary>
        /// PageCountTextBox 控件。
        /// </summary>
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox PageCountTextBox;

        /// <summary>
        /// fieldGridView 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView fieldGridView;

        /// <summary>
        /// sqlTextBox 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox sqlTextBox;

        /// <summary>
        /// errorTextBox 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox errorTextBox;

        /// <summary>
        /// whereGridView 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView whereGridView;

        /// <summary>
        /// dataGridView 控件。
        /// </summary>
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView dataGridView;

        /// <summary>
        /// gridExport 控件。
        /// </summary>
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;

        /// <summary>
        /// currentSqlHiddenField 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField currentSqlHiddenField;

        /// <summary>
        /// userIDHiddenField 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField userIDHiddenField;

        /// <summary>
        /// systemHiddenField 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField systemHiddenField;

        /// <summary>
        /// viewHiddenField 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField viewHiddenField;
    }
}
