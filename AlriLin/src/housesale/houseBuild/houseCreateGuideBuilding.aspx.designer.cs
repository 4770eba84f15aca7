namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideBuilding
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.SqlDataSource buildingTypeCode;
        protected global::System.Web.UI.WebControls.SqlDataSource buildinglayerCount;
        protected global::System.Web.UI.WebControls.SqlDataSource buildinghouseType;
        protected global::System.Web.UI.WebControls.SqlDataSource buildingrandMode;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView ASPxGV_building;
    }
}
