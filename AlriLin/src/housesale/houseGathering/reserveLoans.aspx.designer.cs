namespace AlriLin.housesale.houseGathering
{
    public partial class reserveLoans
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox totleShouldMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox totleAcceptMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox owed;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox acceptMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit acceptMoneyDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox acceptVouchers;
    }
}
