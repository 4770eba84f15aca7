namespace AlriLin.housesale.houseBuild
{
    public partial class houseBuildList1
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.HiddenField hiddenHouseNo;

        protected global::System.Web.UI.WebControls.HiddenField hiddenBuildingNo;

        protected global::System.Web.UI.WebControls.HiddenField hiddenProjectNo;

        protected global::System.Web.UI.WebControls.HiddenField hiddenBussNo;

        protected global::System.Web.UI.WebControls.HiddenField hiddenState;

        protected global::System.Web.UI.WebControls.HiddenField hiddenbusinFlag;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback_loadRoom;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback_Session;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback3;

        protected global::System.Web.UI.WebControls.LinqDataSource buildingTypeCode;

        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource1;

        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;

        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxComboBox1;

        protected global::DevExpress.Web.ASPxDataView.ASPxDataView ASPxDV_buildingList;
    }
}
