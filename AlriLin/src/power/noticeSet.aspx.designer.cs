namespace AlriLin.power
{
    public partial class noticeSet
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_Title;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
    }
}
