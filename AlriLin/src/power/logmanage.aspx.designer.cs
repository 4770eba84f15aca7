namespace AlriLin.power
{
    public partial class logmanage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu2;
    }
}
