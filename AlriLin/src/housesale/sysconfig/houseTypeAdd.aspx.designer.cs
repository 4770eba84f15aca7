namespace AlriLin.housesale.sysconfig
{
    public partial class houseTypeAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected global::System.Web.UI.WebControls.SqlDataSource linqDataProjectNo;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataToward;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataUpdateType;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox projectNoComo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox holdsNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox holdsName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox buildArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox estBuildArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox estSetArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox estSaleArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox saleArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox setArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox publicArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox balconyArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox toward;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox layerHight;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox updateType;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblSelectImage;
        protected global::DevExpress.Web.ASPxUploadControl.ASPxUploadControl uplImage;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblAllowebMimeType;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblMaxFileSize;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage previewImage1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox regPerson;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit regDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo Note;
    }
}
