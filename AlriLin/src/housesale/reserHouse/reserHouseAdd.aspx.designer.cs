namespace AlriLin.housesale.reserHouse
{
    public partial class reserHouseAdd
    {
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

        protected global::DevExpress.Web.ASPxGridLookup.ASPxGridLookup customerName;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cardID;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox mobileTel;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox workTel;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox newsAddress;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox zipCode;

        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit reserDate;

        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dueDate;

        protected global::DevExpress.Web.ASPxEditors.ASPxCheckBox dueSaleFlag;

        protected global::DevExpress.Web.ASPxEditors.ASPxDropDownEdit orderReason;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox salePerson;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox Note;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox customerNo;

        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource1;
    }
}
