/*
 * Backs a page that adds or edits a VIP detail record for a house-sale customer. Page_Load reads
 * the mode and record id from the query string on every request. On first display it also fills
 * the salesperson list and, in edit mode, fills the form from the stored record. The client looks
 * up a customer's stored details through ASPxCallback1 and gets them back as cp_ properties. It
 * saves through ASPxCallback2, which runs save and returns "t" or "f". save relies on optType and
 * rowID being set by Page_Load earlier in the same request, and writes everything through one data
 * context with a single SubmitChanges.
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
using AlriLinDB;
using AlriLin.Common;

namespace AlriLin.housesale.customer
{
    public class VIPAdd : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.HiddenField myhidden;
        protected System.Web.UI.WebControls.HiddenField customerEmailHidden;
        protected System.Web.UI.WebControls.HiddenField customerNoHidden;
        protected DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected DevExpress.Web.ASPxEditors.ASPxButtonEdit customerNameBtnEdit;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_cardID;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_newsAddress;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_zipCode;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_mobileTel;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_workTel;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_VIPNo;
        protected DevExpress.Web.ASPxEditors.ASPxDateEdit ASPxDateE_effecDate;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTxtB_saleMoney;
        protected DevExpress.Web.ASPxEditors.ASPxMemo ASPxMemo_Note;
        protected DevExpress.Web.ASPxEditors.ASPxComboBox cm_salePerson;
        protected DevExpress.Web.ASPxEditors.ASPxDateEdit ASPxDateE_signingDate;
        protected DevExpress.Web.ASPxEditors.ASPxComboBox ASPxCmB_customerSource2;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox customerNo;
        protected System.Web.UI.WebControls.SqlDataSource LinqDataSource1;

        /// <summary>
        /// Mode from the "opt" query value: "a" makes save insert a new record, and any other value
        /// makes it update the record named by rowID. Both fields are set again on each request,
        /// because page fields do not survive between requests.
        /// </summary>
        private string optType;
        private string rowID;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read before the IsPostBack check, so callback requests that run save also see the
            // mode and id.
            optType = Request.QueryString["opt"];
            rowID = Request.QueryString["rowID"];
            

            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext dbMeun = new RenbeZoDataClassesDataContext())
                {
                    // Every empManage row becomes a choice in the salesperson combo.
                    List<empManage> salePersonlist = dbMeun.empManage.ToList<empManage>();
                    this.cm_salePerson.DataSource = salePersonlist;
                    this.cm_salePerson.DataBind();

                    // Edit mode is "e" in any letter case together with a non-empty rowID.
                    if (optType.ToLower() == "e" && rowID.ToString() != "")
                    {
                        // The match is against the string form of the stored Guid, so the query
                        // value must equal that form exactly. With no match the form stays empty.
                        VIPDetial cs = dbMeun.VIPDetial.Where(p => p.rowID.ToString() == rowID).FirstOrDefault();
                        if (cs == null)
                        {
                            return;
                        }
                        customerNo.Text = cs.customerNo;
                        customerNameBtnEdit.Text = cs.customerName;
                        // The customer stays fixed while editing, so the name lookup editor is
                        // disabled.
                        customerNameBtnEdit.Enabled = false;
                        ASPxTxtB_cardID.Text=cs.cardID;
                        ASPxTxtB_newsAddress.Text = cs.newsAddress;
                        ASPxTxtB_zipCode.Text = cs.zipCode;
                        ASPxTxtB_mobileTel.Text = cs.mobileTel;
                        ASPxTxtB_workTel.Text = cs.workTel;
                        ASPxTxtB_VIPNo.Text = cs.VIPNo;
                        // Dates are stored as strings. Null or empty ones leave the date editor
                        // unset instead of being converted.
                        if ((cs.effecDate != null) && (cs.effecDate != ""))
                        {
                            this.ASPxDateE_effecDate.Value = PageValidate.stringToDateTime(cs.effecDate);
                        }
                        if ((cs.signingDate != null) && (cs.signingDate != ""))
                        {
                            this.ASPxDateE_signingDate.Value = PageValidate.stringToDateTime(cs.signingDate);
                        }
                        ASPxTxtB_saleMoney.Text = cs.saleMoney.ToString();
                        ASPxMemo_Note.Text = cs.Note;
                        cm_salePerson.Value = cs.salePerson;
                        ASPxCmB_customerSource2.Value = cs.saleReason;
                    }
                }
            }
        }

        #region save提交按钮事件处理
        /// <summary>
        /// save提交按钮事件处理
        /// </summary>
        protected string save()
        {
             // Collects the trimmed form values, then inserts or updates. Returns "t" when the
             // changes are submitted, and "f" when the amount is not a number in add mode or when
             // submitting throws.
             string s_customerNo;
             s_customerNo = customerNo.Text.Trim();
                string customerName = customerNameBtnEdit.Text.Trim();

                string ASPxTxtB_cardIDs = ASPxTxtB_cardID.Text.Trim();
                string ASPxTxtB_newsAddresss = ASPxTxtB_newsAddress.Text.Trim();
                string ASPxTxtB_zipCodes = ASPxTxtB_zipCode.Text.Trim();
                string ASPxTxtB_mobileTels = ASPxTxtB_mobileTel.Text.Trim();
                string ASPxTxtB_workTels = ASPxTxtB_workTel.Text.Trim();
                string ASPxTxtB_VIPNos = ASPxTxtB_VIPNo.Text.Trim();
                // A blank date is stored as null, not as an empty string.
                string ASPxDateE_effecDates = null;
                if (ASPxDateE_effecDate.Text != null && ASPxDateE_effecDate.Text != "")
                {
                    ASPxDateE_effecDates = PageValidate.dateTimeToString(ASPxDateE_effecDate.Text);
                }
                string ASPxDateE_signingDates = null;
                if (ASPxDateE_signingDate.Text != null && ASPxDateE_signingDate.Text != "")
                {
                    ASPxDateE_signingDates = PageValidate.dateTimeToString(ASPxDateE_signingDate.Text);
                }
                string ASPxTxtB_saleMoneys = ASPxTxtB_saleMoney.Text.Trim();
                string ASPxMemo_Notes = ASPxMemo_Note.Text.Trim();
                // Convert.ToString turns a missing selection into an empty string.
                string salePersons = Convert.ToString(cm_salePerson.Value);
                // The source combo's display text is saved, not its value.
                string ASPxCmB_customerSource2s = ASPxCmB_customerSource2.Text;
        
                using (RenbeZoDataClassesDataContext dbMeun = new RenbeZoDataClassesDataContext())
                {
                    if (optType.ToLower() == "a")
                    {
                        VIPDetial cs = new VIPDetial();
                        // A fresh Guid keys each new record.
                        cs.rowID = Guid.NewGuid();
                        cs.customerNo = s_customerNo;
                        cs.customerName = customerName;
                        cs.cardID = ASPxTxtB_cardIDs;
                        cs.newsAddress = ASPxTxtB_newsAddresss;
                        cs.zipCode = ASPxTxtB_zipCodes;
                        cs.mobileTel = ASPxTxtB_mobileTels;
                        cs.workTel = ASPxTxtB_workTels;
                        cs.VIPNo = ASPxTxtB_VIPNos;
                        cs.effecDate = ASPxDateE_effecDates;
                        // An empty amount leaves saleMoney unset. Text such as "12.5" parses to
                        // 12.5, while "abc" returns "f" before SubmitChanges, so nothing from this
                        // call is written.
                        if (ASPxTxtB_saleMoneys != "")
                        {
                            double saleMoneyValue;
                            if (!double.TryParse(ASPxTxtB_saleMoneys, out saleMoneyValue))
                            {
                                return "f";
                            }
                            cs.saleMoney = saleMoneyValue;
                        }
                        cs.Note = ASPxMemo_Notes;
                        cs.salePerson = salePersons;
                        cs.signingDate = ASPxDateE_signingDates;
                        cs.saleReason = ASPxCmB_customerSource2s;
                        dbMeun.VIPDetial.InsertOnSubmit(cs);


                        //更新户情况信息中的VIP编号
                        List<costumerDetail> cds = dbMeun.costumerDetail.Where(p => p.customerNo.ToString() == s_customerNo).ToList<costumerDetail>();
                        // Only the first customer row with this number receives the VIP number. If
                        // no such row exists, the VIP record is still inserted.
                        if (cds.Count > 0)
                        {
                            cds[0].VIPCode = ASPxTxtB_VIPNos;
                        }


                        // Unless the amount is zero, a receivable item for the VIP amount is
                        // queued in the same submit. Its business number is the VIP number, its
                        // house number is the customer number, and it falls due on the signing
                        // date.
                        if (cs.saleMoney != 0 || cs.saleMoney == null)
                        {
                            //VIP金额应收
                            houseGatheringItems gatheringItems = new houseGatheringItems();
                            gatheringItems.rowID = Guid.NewGuid();
                            gatheringItems.businessNo = ASPxTxtB_VIPNos;
                            gatheringItems.houseNo = s_customerNo;
                            gatheringItems.houseName = customerName;
                            gatheringItems.itemNo = "0109";
                            gatheringItems.itemsName = "VIP金额";
                            // The amount is converted again from the same text through
                            // PageValidate instead of reusing the parsed value.
                            gatheringItems.shouldMoney = PageValidate.convertStrToDouble(ASPxTxtB_saleMoneys);
                            gatheringItems.shouldDate = ASPxDateE_signingDates;
                            dbMeun.houseGatheringItems.InsertOnSubmit(gatheringItems);
                        }

                    }
                    else
                    {
                        // Updates the first record whose Guid string equals rowID. With no match
                        // nothing changes, and save still reports "t" because the empty submit
                        // succeeds.
                        List<VIPDetial> cs = dbMeun.VIPDetial.Where(p => p.rowID.ToString() == rowID).ToList<VIPDetial>();
                        if (cs.Count > 0)
                        {
                            cs[0].customerNo = s_customerNo;
                            cs[0].customerName = customerName;
                            cs[0].cardID = ASPxTxtB_cardIDs;
                            cs[0].newsAddress = ASPxTxtB_newsAddresss;
                            cs[0].zipCode = ASPxTxtB_zipCodes;
                            cs[0].mobileTel = ASPxTxtB_mobileTels;
                            cs[0].workTel = ASPxTxtB_workTels;
                            cs[0].VIPNo = ASPxTxtB_VIPNos;
                            cs[0].effecDate = ASPxDateE_effecDates;
                            // In this branch the amount goes straight through
                            // PageValidate.convertStrToDouble, without the TryParse step of add
                            // mode. The customer's VIP code and the receivable items are not
                            // touched here.
                            cs[0].saleMoney = PageValidate.convertStrToDouble(ASPxTxtB_saleMoneys);
                            cs[0].Note = ASPxMemo_Notes;
                            cs[0].salePerson = salePersons;
                            cs[0].signingDate = ASPxDateE_signingDates;
                            cs[0].saleReason = ASPxCmB_customerSource2s;
                        }


                    }
                    try
                    {
                        // Every insert and update queued above goes to the database in this one
                        // call. Any exception is reported to the client as "f".
                        dbMeun.SubmitChanges();
                        return "t";
                    }
                    catch (Exception)
                    {
                        return "f";
                    }
                    
                }
        }
        #endregion

        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (RenbeZoDataClassesDataContext dbMeun = new RenbeZoDataClassesDataContext())
            {
                // e.Parameter carries the customer number sent by client script. With no matching
                // customer, no properties are set.
                List<costumerDetail> h_customers = dbMeun.costumerDetail.Where(p => p.customerNo.ToString() == e.Parameter.ToString()).ToList<costumerDetail>();
                if (h_customers.Count == 0)
                {
                    return;
                }
                // Each non-null field of the first match is sent back as a cp_ JS property, which
                // client script uses to fill the matching box. Null fields are left out rather
                // than sent as empty.
                if (h_customers[0].customerName != null)
                {
                    this.ASPxCallback1.JSProperties["cp_customerNameTextBox"] = h_customers[0].customerName.ToString();
                }
                if (h_customers[0].cardID != null)
                {
                    this.ASPxCallback1.JSProperties["cp_cardIDTextBox"] = h_customers[0].cardID.ToString();
                }
                if (h_customers[0].mobileTel != null)
                {
                    this.ASPxCallback1.JSProperties["cp_mobileTelTextBox"] = h_customers[0].mobileTel.ToString();
                }
                if (h_customers[0].workTel != null)
                {
                    this.ASPxCallback1.JSProperties["cp_workTelTextBox"] = h_customers[0].workTel.ToString();
                }
                if (h_customers[0].zipCode != null)
                {
                    this.ASPxCallback1.JSProperties["cp_zipCodeTextBox"] = h_customers[0].zipCode.ToString();
                }
                if (h_customers[0].newsAddress != null)
                {
                    this.ASPxCallback1.JSProperties["cp_newsAddressTextBox"] = h_customers[0].newsAddress.ToString();
                }
                if (h_customers[0].customerNo != null)
                {
                    this.ASPxCallback1.JSProperties["cp_customerNoTextBox"] = h_customers[0].customerNo.ToString();
                }
                
            }
        }

        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Only the parameter "0" triggers saving, and e.Result then carries "t" or "f". Any
            // other parameter returns no result.
            if (e.Parameter == "0")
            {
                e.Result = save();
            }
        }
    }
}
