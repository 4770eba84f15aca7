/*
 * Shows the operator id passed in the query string as empid and handles a callback that deletes
 * one OperatorProject row. The row is chosen as the last rowID selected in grid1. The callback
 * does not use empid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data;
using DevExpress.Data.Linq.Helpers;
using AlriLinDB;

namespace AlriLin.power
{
    public partial class personProjectAdd : System.Web.UI.Page
    {
        private string empid;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The id is read and written to the text box on every request, callbacks included.
            empid = Request.QueryString["empid"];
            empidtx.Text = empid;
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                List<Object> idValue = grid1.GetSelectedFieldValues("rowID").OfType<Object>().ToList();
                if (idValue.Count > 0)
                {
                    // Only the last selected rowID is used; if no row matches it, nothing is
                    // deleted.
                    string s_rowID = idValue[idValue.Count - 1].ToString();
                    OperatorProject op1 = db.OperatorProject.Where(p => p.rowID.ToString() == s_rowID).FirstOrDefault();
                    if (op1 == null)
                        return;
                    db.OperatorProject.DeleteOnSubmit(op1);
                    // The delete is queued above and written to the database here, in a single
                    // submit.
                    db.SubmitChanges();
                }
            }
        }
    }
}
