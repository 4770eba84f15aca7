namespace AlriLin.power
{
    public partial class empManage1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;

        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSourceempManage;

        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSourceeProjectNo;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;

        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu2;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox empName1;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
    }
}
