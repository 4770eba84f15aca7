namespace AlriLin.housesale.reserHouse
{
    public partial class contractHouse
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox businessNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox houseName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox contractNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox signingDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox giveDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox saleArea;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox salePrice;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox saleTotal;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox customerName;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cardID;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox mobileTel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox workTel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox newsAddress;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox VIPCardNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox moneyRoll;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox payMode1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox payCheap;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox motion;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox motionCheap;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox VIPCheap;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox otherCheap1;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox otherCheap2;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox otherCheap3;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox returnRent;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox returnMonth;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox returnMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox cheapTotal;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox ohterMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox endAdjust;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox totalMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox orderReason;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox Note;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox depositMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox oneMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox twoMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox threeMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox publicMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox loansMoney;
        protected global::DevExpress.Web.ASPxEditors.ASPxCheckBox PushMoneyFlag;
        protected global::DevExpress.Web.ASPxEditors.ASPxCheckBox infoFlag;
        protected global::DevExpress.Web.ASPxEditors.ASPxDropDownEdit infoLack;
        protected global::DevExpress.Web.ASPxEditors.ASPxCheckBox lendingFlag;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox contractState;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox executeNote;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox salePerson;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox TOOWEMoney;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridData1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridData2;
    }
}
