/*
 * Code-behind for a page with a callback control and a grid. Both the load handler and the
 * callback handler run no statements, so a callback gets no result from this code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlriLinDB;

namespace AlriLin
{
    public partial class ManageAdd :System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            
        }
    }
}
