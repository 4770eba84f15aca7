/*
 * Code-behind for the mail settings grid. Its edit form template holds text boxes for server name,
 * user name, password, sending address and audit address. On insert and on update, the row
 * handlers find those boxes by ID and copy their text into e.NewValues, along with a newly
 * generated rowID, before the grid passes the values on. Separate handlers validate an age text
 * box and the server name. The popup menu switches grid panels or exports the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;

using DevExpress.Web.Data;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxClasses.Internal;

namespace AlriLin.housesale.sysconfig
{
    /// <summary>
    /// 邮件参数设置
    /// </summary>
    public partial class emailArg : System.Web.UI.Page
    {
        #region 页面载入事件
        protected void Page_Load(object sender, EventArgs e)
        {
            //Help http://www.devexpress.com.cn/Help/?document=ASPxGridViewTemplates/CustomFiltering.xml
        }
        #endregion

        #region 特殊列事件处理
        /// <summary>
        /// The template controls are found by ID and cast to ASPxTextBox, so each ID must exist in
        /// the edit form template as a text box.
        /// </summary>
        protected void grid_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            ASPxGridView asPxGridView = (ASPxGridView)sender;
            ASPxTextBox serverNameEditor = (ASPxTextBox)asPxGridView.FindEditFormTemplateControl("serverName");
            ASPxTextBox useNameEditor = (ASPxTextBox)asPxGridView.FindEditFormTemplateControl("useName");
            ASPxTextBox PasswordEditor = (ASPxTextBox)asPxGridView.FindEditFormTemplateControl("Password");
            ASPxTextBox putEmailEditor = (ASPxTextBox)asPxGridView.FindEditFormTemplateControl("putEmail");
            ASPxTextBox auditEmailEditor = (ASPxTextBox)asPxGridView.FindEditFormTemplateControl("auditEmail");


            // Each inserted row gets a new Guid as its key, whatever the edit form held.
            e.NewValues["rowID"] = System.Guid.NewGuid();
            e.NewValues["serverName"]= serverNameEditor.Text;
            e.NewValues["useName"]= useNameEditor.Text;
            e.NewValues["Password"]= PasswordEditor.Text;
            e.NewValues["putEmail"]= putEmailEditor.Text;
            e.NewValues["auditEmail"]= auditEmailEditor.Text;

        }

        /// <summary>
        /// Mirrors grid_RowInserting, including writing a newly generated Guid into
        /// e.NewValues["rowID"] for the updated row.
        /// </summary>
        protected void grid_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            ASPxGridView asPxGridView = (ASPxGridView)sender;
            ASPxTextBox serverNameEditor = (ASPxTextBox)asPxGridView.FindEditFormTemplateControl("serverName");
            ASPxTextBox useNameEditor = (ASPxTextBox)asPxGridView.FindEditFormTemplateControl("useName");
            ASPxTextBox PasswordEditor = (ASPxTextBox)asPxGridView.FindEditFormTemplateControl("Password");
            ASPxTextBox putEmailEditor = (ASPxTextBox)asPxGridView.FindEditFormTemplateControl("putEmail");
            ASPxTextBox auditEmailEditor = (ASPxTextBox)asPxGridView.FindEditFormTemplateControl("auditEmail");

            e.NewValues["rowID"] = System.Guid.NewGuid();
            e.NewValues["serverName"] = serverNameEditor.Text;
            e.NewValues["useName"] = useNameEditor.Text;
            e.NewValues["Password"] = PasswordEditor.Text;
            e.NewValues["putEmail"] = putEmailEditor.Text;
            e.NewValues["auditEmail"] = auditEmailEditor.Text;
        }

        /// <summary>
        /// Null, empty and all-zero input count as valid. Any other value must parse as an unsigned
        /// number of at least 18.
        /// </summary>
        protected void AgeTextBox_Validation(object sender, ValidationEventArgs e)
        {
            if (CommonUtils.IsNullValue(e.Value) || (string)e.Value == "")
                return;
            // Leading zeros are stripped first: "007" becomes "7", which parses to 7 and fails the
            // check, while "000" becomes empty and passes.
            string age = ((string)e.Value).TrimStart('0');
            if (age.Length == 0)
                return;
            uint intAge = 0;
            // TryParse on uint rejects signs, decimals and letters, so "-20" or "18.5" is marked
            // invalid.
            if (!uint.TryParse(age, out intAge) || intAge < 18)
                e.IsValid = false;
        }
        #endregion

        #region 验证字段有效性
        /// <summary>
        /// Rejects a missing server name or one shorter than two characters; "a" fails and "ab"
        /// passes.
        /// </summary>
        protected void serverName_Validation(object sender, ValidationEventArgs e)
        {
            if (e.Value == null || (e.Value as string).Length < 2)
                e.IsValid = false;
        }
        #endregion

        #region 点击事件处理
        /// <summary>
        /// Each name test is independent, and unknown item names are ignored. The two export items
        /// write the grid file into the current response.
        /// </summary>
        protected void ASPxPopupMenu1_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            if (e.Item == null)
                return;
            if (e.Item.Name == "trueGroup")
            {
                this.grid.Settings.ShowGroupPanel = true;
            }
            if (e.Item.Name == "falseGroup")
            {
                this.grid.Settings.ShowGroupPanel = false;
            }
            if (e.Item.Name == "trueFilter")
            {
                this.grid.Settings.ShowFilterRow = true;
            }
            if (e.Item.Name == "falseFilter")
            {
                this.grid.Settings.ShowFilterRow = false;
            }
            if (e.Item.Name == "exportXLS")
            {
                this.gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                this.gridExport.WritePdfToResponse();
            }
        }
        #endregion
    }
}
