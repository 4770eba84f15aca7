/*
 * Shows a notice row id taken from the query string. On a client callback, it deletes the
 * noticeProject row picked in the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AlriLin.power
{
    public partial class noticeProjectAdd : System.Web.UI.Page
    {
        private string YRowID;
        protected void Page_Load(object sender, EventArgs e)
        {

            // This is read on every request, postbacks included, and echoed into the YRowIDtx box.
            YRowID = Request.QueryString["YRowID"];
            YRowIDtx.Text = YRowID;
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext dataContext = new AlriLinDB.RenbeZoDataClassesDataContext())
            {

                List<object> fieldValues = grid1.GetSelectedFieldValues(new string[] { "rowID" }).ToList();
                if (fieldValues.Count > 0)
                {
                    // When several rows are selected, only the last selected value is used, so one
                    // callback deletes at most one row.
                    string s_rowID = fieldValues[fieldValues.Count - 1].ToString();
                    AlriLinDB.noticeProject njLayout = new AlriLinDB.noticeProject();

                    // The row is matched on the string form of rowID. If no row matches, the
                    // callback returns without changing anything.
                    njLayout=(from p in dataContext.noticeProject where p.rowID.ToString()== s_rowID select p).FirstOrDefault();
                    if (njLayout == null)
                        return;
                    dataContext.noticeProject.DeleteOnSubmit(njLayout);
                    dataContext.SubmitChanges();
                }
            }
        }
    }
}
