namespace AlriLin.power
{
    public partial class empManageAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected global::DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSourceeProjectNo;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox empName;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox unitCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxRadioButtonList sexName;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit birthday;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox familyAddress;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox familyTel;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox Mobile;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox Email;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox QQCode;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox specialty;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox hobby;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox Degree;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit hireDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit contractDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit afterChange;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo Note;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit regDate;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox regPerson;
    }
}
