/*
 * Code-behind for a page whose Page_Load handler is empty, so this class runs no server-side work
 * on load or on postback.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AlriLin.DAL.property;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxPager;
using AlriLin.Common;

namespace AlriLin.housesale.customer
{
    public partial class searchCustomerChoose : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {



        }





    }
}
