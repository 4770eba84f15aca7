/*
 * On the first, non-postback request, the load handler opens a data context inside a using block,
 * which disposes it when the block ends.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlriLinDB;

namespace AlriLin.housesale.customer
{
    public partial class searchCustomer : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                using (AlriLinDB.RenbeZoDataClassesDataContext dataContext = new AlriLinDB.RenbeZoDataClassesDataContext())
                {

                }
            }
        }
    }
}
