namespace AlriLin.housesale.customer
{
    public partial class customerManage
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.HiddenField myhidden;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::System.Web.UI.WebControls.SqlDataSource linqDataProjectNo;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox projectNoComo;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_cardID;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_mobileTel;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_customerName;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
    }
}
