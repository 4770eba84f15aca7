/*
 * Lets a user enter a new invoice or edit an existing invoiceDetail row, with the mode chosen by
 * the opt query-string value. On the first load with opt "e", Page_Load finds the row whose rowID
 * text equals the rowID query value and copies its fields into the text boxes. Saving goes through
 * ASPxCallback1 with parameter "0", which calls savesm. savesm re-reads opt and rowID from the
 * query string, inserts a row when opt is "a" and otherwise updates the row by rowID. It returns
 * the row's Guid text, or "f" when the update fails.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlriLinDB;
using AlriLin.Common;
namespace  AlriLin.housesale.finance
{
    public partial class invoiceAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Fields are filled only on the first request, so later callbacks post back what the
            // user typed instead of reloading the stored row.
            if (!this.IsPostBack)
            {
                //输入或修改
                string pagetype = Request.QueryString["opt"];
                //业务号
                string s_rowID = Request.QueryString["rowID"];
                if (pagetype.ToLower() == "e" && s_rowID != "")
                {
                    using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                    {
                        // The row is matched by comparing its rowID, converted to text, with the
                        // query value.
                        var housesales = from p in dc.invoiceDetail
                                         where p.rowID.ToString() == s_rowID
                                         select p;
                        var hs = housesales.FirstOrDefault();
                        if (hs != null)
                        {
                            businessNo.Text = hs.businessNo;
                            houseNo.Text = hs.houseNo;
                            houseName.Text = hs.houseName;
                            customerNo.Text = hs.customerNo;
                            customerName.Text = hs.customerName;
                            cardID.Text = hs.cardID;
                            invoiceDate.Text = hs.invoiceDate;
                            invoiceNo.Text = hs.invoiceNo;
                            invoiceNote.Text = hs.invoiceNote;
                            // Money is shown with default number formatting, not fixed to two
                            // decimals.
                            invoiceMoney.Text = hs.invoiceMoney.ToString();
                            regPerson.Text = hs.regPerson;
                        }
                    }
                }
               
            }
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            string pagetype = e.Parameter;
            // Only parameter "0" is handled; any other value leaves e.Result unset.
            switch (pagetype)
            {     
                ////保存
                case "0":
                    e.Result = savesm();
                    break;               
            }
           
        }
        protected  string savesm()
        {
            // opt and rowID come from the page URL, which the callback request also carries, so
            // the mode chosen when the page opened decides between insert and update.
            string pagetype = Request.QueryString["opt"];
            string s_rowID = Request.QueryString["rowID"];
            // Any opt other than "a", not only "e", takes the update branch.
            if (pagetype.ToLower() == "a")
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    AlriLinDB.invoiceDetail rec = new AlriLinDB.invoiceDetail();
                    rec.rowID = Guid.NewGuid();
                
                    rec.businessNo = businessNo.Text;
                    rec.houseNo = houseNo.Text;
                    rec.houseName = houseName.Text;
                    rec.customerNo = customerNo.Text;
                    rec.customerName = customerName.Text;
                    rec.cardID=cardID.Text;
                    rec.invoiceNo = invoiceNo.Text;
                    // The date is kept exactly as typed, unlike invoiceManage, which writes an
                    // eight-digit year, month, day string.
                    rec.invoiceDate = invoiceDate.Text;
                    rec.invoiceNote =invoiceNote.Text;
                    rec.invoiceMoney = PageValidate.convertStrToDouble(invoiceMoney.Text);
                    rec.regPerson = Top.loginPersonName;
                    db.invoiceDetail.InsertOnSubmit(rec);
                    // The insert has no try block, so a failed write throws out of the callback
                    // rather than returning "f".
                    db.SubmitChanges();
                    // Returning the new Guid text on success lets the client tell it apart from
                    // the "f" failure flag.
                    return rec.rowID.ToString();
                }
            }
            else
            {
                using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    List<AlriLinDB.invoiceDetail> rec = (from p in db.invoiceDetail
                                                          where p.rowID.ToString() == s_rowID
                                                          select p).ToList();
                    // No row with that rowID means there is nothing to update.
                    if (rec.Count == 0)
                    {
                        return "f";
                    }
                    try
                    {
                        rec[0].businessNo = businessNo.Text;
                        rec[0].houseNo = houseNo.Text;
                        rec[0].houseName = houseName.Text;
                        rec[0].customerNo = customerNo.Text;
                        rec[0].customerName = customerName.Text;
                        rec[0].cardID = cardID.Text;
                        rec[0].invoiceNo = invoiceNo.Text;
                        rec[0].invoiceDate = invoiceDate.Text;
                        rec[0].invoiceNote = invoiceNote.Text;
                        rec[0].invoiceMoney = PageValidate.convertStrToDouble(invoiceMoney.Text);
                        // Each save reassigns regPerson to the current login, so the last editor
                        // replaces the person who first registered the invoice.
                        rec[0].regPerson = Top.loginPersonName;
                        db.SubmitChanges();
                        return rec[0].rowID.ToString();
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
