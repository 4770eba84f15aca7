namespace AlriLin.power
{
    public partial class rateComputer
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox dkze;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox dknll;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox dknx;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox dklb;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
    }
}
