namespace AlriLin.housesale.StatReport
{
    public partial class houseSaleControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::System.Web.UI.WebControls.HiddenField hiddenHouseNo;
        protected global::System.Web.UI.WebControls.HiddenField hiddenBussNo;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::System.Web.UI.WebControls.HiddenField hiddenState;
        protected global::System.Web.UI.WebControls.HiddenField hiddenbusinFlag;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCB_projectNo;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox buildNoText;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
    }
}
