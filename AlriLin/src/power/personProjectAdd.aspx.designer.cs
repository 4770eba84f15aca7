namespace AlriLin.power
{
    public partial class personProjectAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.HiddenField myhidden;
        protected global::System.Web.UI.WebControls.HiddenField myhidden1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox empidtx;
    }
}
