namespace AlriLin.housesale.finance
{
    public partial class invoiceDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter ASPxGridViewExporter1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu2;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox projectNoComo;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseNameTextBox;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox customerNameASPxTextBox;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cardIDASPxTextBox;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit beginDateEdit;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit endDateEdit;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox invoiceNoASPxTextBox;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
    }
}
