namespace AlriLin.housesale.sysconfig
{
    public partial class cheapModeAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.SqlDataSource linqDataProjectNo;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback3;
        protected global::DevExpress.Web.ASPxEditors.ASPxListBox ASPxListBox1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox projectNoComo;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cheapType;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cheapCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cheapName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cheapFormula;
    }
}
