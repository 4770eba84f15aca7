namespace AlriLin.power
{
    public partial class logmanageAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxUploadControl.ASPxUploadControl uploader;
        protected global::System.Web.UI.WebControls.Image Image1;
    }
}
