namespace AlriLin.housesale.houseGathering
{
    public partial class houseGatheringList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;

        protected global::System.Web.UI.WebControls.HiddenField myhidden;

        protected global::System.Web.UI.WebControls.LinqDataSource SqlDS1;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
    }
}
