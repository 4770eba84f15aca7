namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideBuild
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu2;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource4;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource3;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource2;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource1;
    }
}
