namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideRoom
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField myASPxHiddenField;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel19;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_houseName;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_roomCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_layerNum;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel4;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCB_holdsName;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel6;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_buildArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel7;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_estBuildArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel8;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_estSetArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_estSaleArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel10;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_saleArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel11;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_setArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel12;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_publicArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel13;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_balconyArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel14;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_toward;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel15;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_layerHight;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel17;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_agentPrice;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel18;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_salePrice;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel16;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_Note;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxBtn_save;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxBtn_prior;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxBtn_next;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxBtn_delete;
        protected global::DevExpress.Web.ASPxEditors.ASPxHyperLink ASPxHyperLink_message;
    }
}
