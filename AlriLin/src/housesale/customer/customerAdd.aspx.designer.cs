namespace AlriLin.housesale.customer
{
    public partial class customerAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField myhidden;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback3;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox projectNoComo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_customerName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_cardID;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox_Age;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox sexName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_QQ;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_mobileTel;
        protected global::DevExpress.Web.ASPxEditors.ASPxCheckBox ASPxChkB_marriageFlag;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_Email;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_workTel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_faxTel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_workUnit;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCmB_degreeName;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCmB_famliyIn;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cm_salePerson;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCmB_jobName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_postName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_spouseName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_childrenName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_selfLike;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCmB_customerType;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_zipCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCmB_customerSource;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_newsAddress;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dt_callDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_callNote;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dt_visitDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_visitNote;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cb_holdDemand;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cb_resisAnal;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cb_siteSatisfied;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cb_holdSatisfied;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cb_priceSatisfied;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cb_enviSatosfied;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cb_demandLevel;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cb_acceptPrice;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cb_saleReason;
        protected global::DevExpress.Web.ASPxEditors.ASPxCheckBox ck_returnFlag;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo Memo_Note;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_VIPCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tx_VIPDate;
        protected global::System.Web.UI.WebControls.SqlDataSource linqDataProjectNo;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource1;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource2;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource3;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource4;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource5;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource6;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource7;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource8;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource9;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource10;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource12;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource13;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource14;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource15;
        protected global::System.Web.UI.WebControls.SqlDataSource LinqDataSource18;
    }
}
