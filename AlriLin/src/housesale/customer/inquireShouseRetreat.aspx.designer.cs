namespace AlriLin.housesale.customer
{
    public partial class inquireShouseRetreat
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.LinqDataSource linqDataProjectNo;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox itemsNameComboBox;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox salePersonComboBox;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit ASPxDateEdit1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit ASPxDateEdit2;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource2;
    }
}
