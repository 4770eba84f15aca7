namespace AlriLin.housesale.sysconfig
{
    public partial class otherTaxDetailAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.SqlDataSource linqDataProjectNo;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback3;
        protected global::DevExpress.Web.ASPxEditors.ASPxListBox ASPxListBox1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox projectNoComo;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox modeName1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox feeCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox feeName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox feeFormula;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox feeNote;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox feeUnit;
    }
}
