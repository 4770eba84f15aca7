namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideUnit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView ASPxGV_buildingUnit;
    }
}
