/*
 * Sends one email during a DevExpress callback. The sender account comes from the first row of the
 * emailArg table, and the recipient, subject and body come from the page's editors. Attachments
 * are passed on from a hidden field only when that field holds text.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxEditors;
using System.Collections.Generic;
using System.Data.Linq;
using DevExpress.Web.ASPxTabControl;
using AlriLin.Common;
using AlriLinDB;
using DevExpress.XtraReports;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridLookup;

namespace AlriLin.customer
{
    public class sendMailAdd : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected DevExpress.Web.ASPxHiddenField.ASPxHiddenField ASPxHiddenField1;
        protected DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected System.Web.UI.WebControls.HiddenField FilesHidden;
        protected DevExpress.Web.ASPxEditors.ASPxButtonEdit receivePerson;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox topic;
        protected DevExpress.Web.ASPxEditors.ASPxMemo Contents;
        protected DevExpress.Web.ASPxEditors.ASPxLabel lblSelectImage;
        protected System.Web.UI.WebControls.Panel Panel1;

        /// <summary>
        /// There is no first-load setup, so the form starts empty.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
               
            }
        }

        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            List<emailArg> list;
            // The rows are loaded into a list before the data context is disposed. Only the first
            // row is used, for its putEmail and Password values.
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                list = db.emailArg.ToList();

            }
            SendMail send = new SendMail(receivePerson.Text, list[0].putEmail, Contents.Text, topic.Text, list[0].Password);

            string strFileHidden = FilesHidden.Value;
            // Attachments receives the hidden field's raw string unchanged, and the call is
            // skipped entirely when no files were recorded.
            if (!string.IsNullOrEmpty(strFileHidden))
            {
                send.Attachments(strFileHidden);
            }
            // The callback never sets e.Result, so the client receives no explicit status string
            // from this send.
            send.Send();
        }
    }
}
