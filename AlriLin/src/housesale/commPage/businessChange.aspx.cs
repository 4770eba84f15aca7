/*
 * Handles a client callback by passing the values of the two combo boxes EmpName1 and EmpName2 to
 * the pro_businessChange database routine and returning its integer result as text in e.Result for
 * the client script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlriLinDB;

namespace AlriLin.housesale.commPage
{
    public partial class businessChange : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (RenbeZoDataClassesDataContext myDB = new RenbeZoDataClassesDataContext())
            {

                int s = myDB.pro_businessChange(EmpName1.Value.ToString(), EmpName2.Value.ToString());
                e.Result = s.ToString();
                
            }

        }
    }
}
