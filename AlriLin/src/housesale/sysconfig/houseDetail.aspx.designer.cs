namespace AlriLin.housesale.sysconfig
{


    public partial class houseDetail
    {

        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.WebControls.LinqDataSource LinqDataSource1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::DevExpress.Web.ASPxMenu.ASPxPopupMenu ASPxPopupMenu1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxGridView.Export.ASPxGridViewExporter gridExport;

        protected global::System.Web.UI.WebControls.HiddenField hiddenHouseNo;

        protected global::System.Web.UI.WebControls.HiddenField hiddenBussNo;

        protected global::System.Web.UI.WebControls.HiddenField hiddenState;

        protected global::System.Web.UI.WebControls.HiddenField hiddenbusinFlag;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback3;

        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback4;

        protected global::DevExpress.Web.ASPxMenu.ASPxMenu ASPxMenu1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cmprojectName;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txBuildName;

        protected global::System.Web.UI.WebControls.Label Label6;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cmHouseSate;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txHouseName;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cmHouseType;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txRoomCode;

        protected global::System.Web.UI.WebControls.Label Label9;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txbuildArea;

        protected global::System.Web.UI.WebControls.Label Label11;

        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txsalePrice;

        protected global::DevExpress.Web.ASPxGridView.ASPxGridView grid1;
    }
}
