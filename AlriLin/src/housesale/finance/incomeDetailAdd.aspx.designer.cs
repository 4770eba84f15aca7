namespace AlriLin.housesale.finance
{
    public partial class incomeDetailAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataAcceptType;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataItemsName;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataPayType;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox businessNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox roomNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit acceptDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox acceptMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox acceptType;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox payType;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox itemsName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox invoiceNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox invoiceType;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox acceptPerson;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo Note;
    }
}
