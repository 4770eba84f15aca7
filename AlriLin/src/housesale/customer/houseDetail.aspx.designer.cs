namespace AlriLin.housesale.customer
{
    public partial class houseDetailAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
