namespace AlriLin.finance
{
    public partial class incomeExpense
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox businessNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox roomCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox acceptMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit acceptDateASPxDateEdit;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox acceptType;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox payType;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox itemsName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox invoiceNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox invoiceType;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox acceptPerson;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox Note;
    }
}
