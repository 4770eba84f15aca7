namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreateGuide
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback3;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected global::System.Web.UI.WebControls.HiddenField myhidden;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField2;
        protected global::DevExpress.Web.ASPxTabControl.ASPxPageControl ASPxPageControl1;
        protected global::DevExpress.Web.ASPxClasses.ContentControl ContentControl1;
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
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTB_startLayer;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel8;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox regPerson;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel9;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo ASPxMemo_Note;
        protected global::DevExpress.Web.ASPxClasses.ContentControl ContentControl2;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu2;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
    }
}
