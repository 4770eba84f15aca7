namespace AlriLin.housesale.reserHouse
{
    public partial class chooseProgram
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField idhidden;
        protected global::System.Web.UI.WebControls.HiddenField sqlhidden;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridData1;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo DetailNotes;
    }
}
