namespace AlriLin.housesale.reserHouse
{
    public partial class adjusHouse
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox businessNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox contractNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox signingDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox salePerson;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox saleArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox salePrice;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox saleTotal;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cheapTotal;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ohterMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox totalMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox customerName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cardID;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox oldSaleArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox newSaleArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox oldSaleTotal;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox newSaleTotal;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox adjusArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox adjusMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit shouldDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox Note;
    }
}
