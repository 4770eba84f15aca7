namespace AlriLin.housesale.customer
{
    public partial class houseDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
