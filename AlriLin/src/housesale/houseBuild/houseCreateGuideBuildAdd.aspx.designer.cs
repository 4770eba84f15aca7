namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuideBuildAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected global::System.Web.UI.WebControls.LinqDataSource linqDataProjectNo;
        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataToward;
        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataUpdateType;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_ProjectName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_ProjectNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_buildingNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_buildingName;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel4;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCB_buildingType;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel5;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCB_layerCount;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel6;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCB_houseType;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel8;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox regPerson;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblSelectImage;
        protected global::DevExpress.Web.ASPxUploadControl.ASPxUploadControl uplImage;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblAllowebMimeType;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblMaxFileSize;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage previewImage1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo ASPxMemo_Note;
    }
}
