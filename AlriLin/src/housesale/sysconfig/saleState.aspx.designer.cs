namespace AlriLin.housesale.sysconfig
{
    public partial class saleState
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField myhidden;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridData;
    }
}
