namespace AlriLin.power {
    
    
    public partial class noticeAdd1 {
        
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox Title;
        
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox OperatorName;
        
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit StartDate;
        
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit EndDate;
        
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblSelectImage;
        
        protected global::DevExpress.Web.ASPxUploadControl.ASPxUploadControl uplImage;
        
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblAllowebMimeType;
        
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblMaxFileSize;
        
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo Contents;
        
        protected global::System.Web.UI.WebControls.Panel Panel1;
        
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource1;
        
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView ASPxGridView1;
    }
}
