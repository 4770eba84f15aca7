namespace AlriLin.power
{
    public partial class operatorSet
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::System.Web.UI.WebControls.HiddenField myhidden;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
    }
}
