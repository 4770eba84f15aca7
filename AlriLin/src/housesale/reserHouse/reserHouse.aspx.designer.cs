namespace AlriLin.housesale.reserHouse
{
    public partial class reserHouse
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox businessNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox orderNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox salePrice;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox saleArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox saleTotal;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox depositMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox customerName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cardID;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox mobileTel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox workTel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox newsAddress;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox zipCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox reserDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox dueDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxCheckBox dueSaleFlag;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox orderReason;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox salePerson;
        protected global::DevExpress.Web.ASPxEditors.ASPxDropDownEdit backReason;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox deductMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TOOWEMoney;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridData1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridData2;
    }
}
