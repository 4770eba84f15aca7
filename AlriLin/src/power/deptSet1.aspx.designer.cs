namespace AlriLin.power
{
    public partial class deptSet1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox orgCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox orgName;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
    }
}
