namespace AlriLin.housesale.customer
{
    public partial class VIPAdd11
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinqDataSource linqDataProjectNo;
        protected global::System.Web.UI.WebControls.HiddenField myhidden;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox projectNoComo;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox customerNameComo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_cardID;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_newsAddress;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_zipCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_mobileTel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_workTel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_VIPNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit ASPxDateE_effecDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_saleMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo ASPxMemo_Note;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cm_salePerson;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit ASPxDateE_signingDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCmB_customerSource2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox customerNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox proNO;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource1;
    }
}
