namespace AlriLin.housesale.customer {
    
    
    public partial class customerReturnAdd {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.WebControls.LinqDataSource SqlDS1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.HiddenField myhidden;
        protected System.Web.UI.WebControls.HiddenField myhidden1;
        protected DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox tx_customerName;
        protected DevExpress.Web.ASPxEditors.ASPxDateEdit dt_returnVisitDate;
        protected DevExpress.Web.ASPxEditors.ASPxMemo mm_returnVIsitNote;
        protected DevExpress.Web.ASPxEditors.ASPxComboBox cm_returnVisitPerson;
        protected DevExpress.Web.ASPxGridView.ASPxGridView ASPxGridView1;
    }
}
