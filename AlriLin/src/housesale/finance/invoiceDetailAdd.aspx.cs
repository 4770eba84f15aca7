/*
 * Adds or edits one invoiceDetail row, with the mode taken from the "opt" query value and the row
 * from "rowID". On the first request in edit mode, Page_Load copies the stored record into the
 * form controls. Saving happens through a client callback: parameter "0" runs savesm, and its
 * string result goes back to the browser. That result is either the saved row's Guid or "f".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Linq.Expressions;
using DevExpress.Web.ASPxCallback;
using DevExpress.Web.ASPxHiddenField;

namespace AlriLin.housesale.finance
{
    public partial class invoiceDetailAdd : System.Web.UI.Page
    {


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Both values come from the query string on every call, so the page URL must keep
                // them for the later save callback.
                string optnum = Request.QueryString["opt"];
                string rowID = Request.QueryString["rowID"];
                if (optnum.ToLower() == "e")
                {
                    // An empty rowID in edit mode leaves the form blank.
                    if (rowID != "")
                    {
                        using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
                        {
                            // The Guid is compared in its string form, so the query value must
                            // match the Guid's ToString format exactly.
                            AlriLinDB.invoiceDetail obj = db.invoiceDetail.FirstOrDefault(p => p.rowID.ToString() == rowID);
                            if (obj == null)
                            {
                                // If no row matches, the form is left empty with no message.
                                return;
                            }
                            businessNo.Text = obj.businessNo;
                            houseNo.Text = obj.houseNo;
                            houseName.Text = obj.houseName;
                            customerNo.Text = obj.customerNo;
                            customerName.Text = obj.customerName;
                            cardID.Text = obj.cardID;
                            // The date goes through Value here, but savesm reads it back through
                            // invoiceDate.Text.
                            invoiceDate.Value = obj.invoiceDate;
                            invoiceNo.Text = obj.invoiceNo;
                            invoiceNote.Text = obj.invoiceNote;
                            invoiceMoney.Text = obj.invoiceMoney.ToString();
                            regPerson.Text = obj.regPerson;
                        }
                    
                    }
                }
                

            } 
        }

        /// <summary>
        /// A null parameter and any value other than "0" leave e.Result unset.
        /// </summary>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            string flag = e.Parameter;
            if (flag == null)
            { }
            else if (flag == "0")
            {
                e.Result = savesm();

            }
        }

        /// <summary>
        /// Only "a" in any letter case creates a record. Every other opt value, including "e",
        /// takes the update branch keyed by rowID.
        /// </summary>
        protected string savesm()
        {
            string optnum = Request.QueryString["opt"];
            string rowID = Request.QueryString["rowID"];
            if ((optnum.ToLower()) == "a")
            {
                using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    AlriLinDB.invoiceDetail objItem = new AlriLinDB.invoiceDetail();
                    // A fresh Guid becomes the key, and it is what the client gets back.
                    objItem.rowID = Guid.NewGuid();
                    objItem.businessNo = businessNo.Text;
                    objItem.houseNo = houseNo.Text;
                    objItem.houseName = houseName.Text;
                    objItem.customerNo = customerNo.Text;
                    objItem.customerName = customerName.Text;
                    objItem.cardID = cardID.Text;
                    objItem.invoiceNo = invoiceNo.Text;
                    // The date is stored as the control's text, not as a parsed date.
                    objItem.invoiceDate = invoiceDate.Text;
                    objItem.invoiceNote = invoiceNote.Text;
                    // The amount text is turned into a double by PageValidate.convertStrToDouble.
                    objItem.invoiceMoney = AlriLin.Common.PageValidate.convertStrToDouble(invoiceMoney.Text);
                    // The registering person is stamped from Top.loginPersonName, not from the
                    // regPerson box shown on the form.
                    objItem.regPerson = Top.loginPersonName;
                    db.invoiceDetail.InsertOnSubmit(objItem);
                    // The insert is not wrapped in try/catch, so a database failure here is not
                    // turned into "f".
                    db.SubmitChanges();
                    return objItem.rowID.ToString();
                }
            }
            else
            
            {
                using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    // Only the first match is updated if several rows share the string form.
                    List<AlriLinDB.invoiceDetail> objItem = db.invoiceDetail.Where(p => p.rowID.ToString() == rowID).ToList();
                    if (objItem.Count == 0)
                    {
                        //无相关记录
                        return "f";
                    }
                    // Any failure while assigning or submitting is reported as "f" instead of
                    // being thrown to the callback.
                    try
                    {
                        
                        objItem[0].businessNo = businessNo.Text;
                        objItem[0].houseNo = houseNo.Text;
                        objItem[0].houseName = houseName.Text;
                        objItem[0].customerNo = customerNo.Text;
                        objItem[0].customerName = customerName.Text;
                        objItem[0].cardID = cardID.Text;
                        objItem[0].invoiceNo = invoiceNo.Text;
                        objItem[0].invoiceDate = invoiceDate.Text;
                        objItem[0].invoiceNote = invoiceNote.Text;
                        objItem[0].invoiceMoney = AlriLin.Common.PageValidate.convertStrToDouble(invoiceMoney.Text);
                        objItem[0].regPerson = Top.loginPersonName;
                        db.SubmitChanges();
                        return objItem[0].rowID.ToString();
                    }
                    catch (Exception)
                    {
                        return "f";
                    }
                }
            }
        }
    }
}
