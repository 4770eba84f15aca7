namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideBuilding
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinqDataSource buildingTypeCode;
        protected global::System.Web.UI.WebControls.LinqDataSource buildinglayerCount;
        protected global::System.Web.UI.WebControls.LinqDataSource buildinghouseType;
        protected global::System.Web.UI.WebControls.LinqDataSource buildingrandMode;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView ASPxGV_building;
    }
}
