namespace AlriLin.housesale.sysconfig
{
    public partial class remidRuleAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ruleCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ruleName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ruleFormula;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo Note;
    }
}
