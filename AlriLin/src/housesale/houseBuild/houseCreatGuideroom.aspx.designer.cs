namespace AlriLin.housesale.houseBuild
{
    public partial class houseCreatGuideroom
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField myASPxHiddenField;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback3;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseNoASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseNameASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox roomCodeASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox layerNum;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox holdTyp;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox holdsName;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox buildAreaASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox estBuildAreaASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox estSetAreaASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox estSaleAreaASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox saleAreaASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox setAreaASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox publicAreaASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox balconyAreaASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox toward;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox layerHightASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox agentPriceASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox salePriceASPxTextBox;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox Note;
        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource1;
        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource2;
        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource3;
        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource4;
        protected global::DevExpress.Web.ASPxEditors.ASPxHyperLink ASPxHyperLink_message;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox imageTextBox;
    }
}
