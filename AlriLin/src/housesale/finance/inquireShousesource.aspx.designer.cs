namespace AlriLin.housesale.finance
{
    public partial class inquireShousesource
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox itemsNameComboBox;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
    }
}
