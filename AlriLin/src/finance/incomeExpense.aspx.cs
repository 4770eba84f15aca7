/*
 * Lets a user record one payment against a house sale. On the first load it fills three combo
 * boxes from codeDictionary and copies the sale's identifiers, looked up by the bussionNo query
 * string, into the form. A later ASPxCallback2 request runs save, which builds a
 * houseGatheringDetail row from the current form values and returns a one-character status to the
 * client: "1" when the amount does not parse, "t" when the insert commits, "f" when it fails.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlriLinDB;

using DevExpress.Web.ASPxEditors;
namespace AlriLin.finance
{
    public partial class incomeExpense : System.Web.UI.Page
    {
        /// <summary>
        /// Set from the query string on every request, postbacks included, before the IsPostBack
        /// check.
        /// </summary>
        string sHouseNo;
        string sBussionNo;
        protected void Page_Load(object sender, EventArgs e)
        {
            sHouseNo=Request.QueryString["houseNO"];
            sBussionNo=Request.QueryString["bussionNo"];
            if (!IsPostBack){

                using (RenbeZoDataClassesDataContext wg = new RenbeZoDataClassesDataContext())
                {
                    // ToList runs the filtered query first, so the OrderBy by code is done in
                    // memory on the loaded list.
                    acceptType.DataSource = wg.codeDictionary.Where(p => p.typeName == "收款类型").ToList().OrderBy(p => p.code);
                    acceptType.DataBind();

                    payType.DataSource = wg.codeDictionary.Where(p => p.typeName == "支付方式").ToList().OrderBy(p => p.code);
                    payType.DataBind();
                     itemsName.DataSource = wg.codeDictionary.Where(p => p.typeName == "款项名称").ToList().OrderBy(p => p.code);
                    itemsName.DataBind();



                     // Takes the first sale whose businessNo matches the query string, or null.
                     // With no match, the method returns here: the combos are already bound but
                     // the text fields, date and person stay empty.
                     houseSale h = wg.houseSale.Where(p =>p.businessNo==sBussionNo ).ToList().FirstOrDefault();
                     if (h == null)
                     {
                       return;
                     }
                    businessNo.Text = sBussionNo;
                   houseNo.Text = sHouseNo;
                    houseName.Text = h.houseName;
                   roomCode.Text = h.roomCode;

                   // The date editor gets a formatted string rather than a DateTime value.
                   acceptDateASPxDateEdit.Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // The person comes from Top.loginPersonName.
                    acceptPerson.Text=Top.loginPersonName;

                }
            }
    }

        protected string save()
        {
            string businessNoValue = businessNo.Text.Trim();
            string houseNoValue = houseNo.Text.Trim();
            string houseNameValue = houseName.Text.Trim();
               string roomCodeValue = roomCode.Text.Trim();
               string acceptMoneyValue =acceptMoney.Text.Trim();
            String acceptDateValue=acceptDateASPxDateEdit.Text.Trim();
            string acceptTypeValue=Convert.ToString(acceptType.Value);
            string payTypeValue=Convert.ToString(payType.Value);
            string itemsNameValue=itemsName.Text.Trim();
            string invoiceNoValue = invoiceNo.Text.Trim();
            string invoiceTypeValue = invoiceType.Text.Trim();
            string acceptPersonValue=acceptPerson.Text.Trim();
           string NoteValue=Note.Text.Trim();
           double mone;
           // TryParse uses the server's current culture. For example, "1200.50" gives 1200.5 and
           // flag true, while an empty box or "abc" gives flag false.
           bool flag = double.TryParse(acceptMoneyValue, out mone);
            using (RenbeZoDataClassesDataContext wg = new RenbeZoDataClassesDataContext())
            {
                // Runs after the data context is opened but before any row is built, so an
                // unparsable amount inserts nothing.
                if(flag==false)
                {
                   return "1";
                }
                houseGatheringDetail h = new houseGatheringDetail();
                h.rowID = Guid.NewGuid();
                h.businessNo = businessNoValue;
                h.houseNo = houseNoValue;
                h.houseName = houseNameValue;
                h.roomNo = roomCodeValue;
                // Stores the date editor's text as is, not a parsed date.
                h.acceptDate = acceptDateValue;
                h.acceptType = acceptTypeValue;
                h.acceptMoney =mone;
                h.payType = payTypeValue;
                // The item code comes from the combo's selected Value, while itemsName on the next
                // line keeps its displayed text.
                h.itemNo = Convert.ToString(itemsName.Value);
                h.itemsName = itemsNameValue;
                h.invoiceNo = invoiceNoValue;
                h.invoiceType = invoiceTypeValue;
                h.acceptPerson = acceptPersonValue;
                h.Note = NoteValue;
               wg.houseGatheringDetail.InsertOnSubmit(h);
               try
               {
                   // Any exception from the commit is caught and reported only as "f". No detail
                   // is passed on.
                   wg.SubmitChanges();
                   return "t";
               }catch(Exception)
               {
                   return "f";
               }

               

            }
        }


        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
        }
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Whatever save returns becomes the callback result that the client script receives.
            e.Result = save();
        }
    }
}
