namespace AlriLin.housesale.commPage
{
    public partial class businessChange
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox EmpName1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox EmpName2;
    }
}
