namespace AlriLin
{
    public partial class notice
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource2;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource3;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource4;
        protected global::DevExpress.Web.ASPxDataView.ASPxDataView ASPxDataView1;
        protected global::DevExpress.Web.ASPxDataView.ASPxDataView ASPxDataView2;
        protected global::DevExpress.Web.ASPxDataView.ASPxDataView ASPxDataView3;
        protected global::DevExpress.Web.ASPxDataView.ASPxDataView ASPxDataView4;
    }
}
