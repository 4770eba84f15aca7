namespace AlriLin.housesale.StatReport
{
    public partial class report
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCB_projectNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox buildNoText;
        protected global::System.Web.UI.WebControls.TextBox rowText;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
        protected global::DevExpress.XtraReports.Web.ReportViewer ReportViewer1;
    }
}
