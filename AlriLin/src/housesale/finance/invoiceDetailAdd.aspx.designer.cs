namespace AlriLin.housesale.finance
{
    public partial class invoiceDetailAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox businessNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox customerNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox customerName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cardID;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox invoiceDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox invoiceNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox invoiceNote;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox invoiceMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox regPerson;
    }
}
