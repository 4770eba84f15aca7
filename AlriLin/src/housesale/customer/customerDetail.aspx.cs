/*
 * Fills a customer detail form from a database record when the page is first requested in edit
 * mode. Page_Load reads the mode and row key from the query string, then opens one data context.
 * Through that context it binds the salesperson list and loads the single matching costumerDetail
 * row into the page's editor controls. Postbacks skip all loading, so the controls keep whatever
 * the client posted back.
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
using DevExpress.Data;
using DevExpress.Web;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxClasses;

using AlriLinDB;

namespace AlriLin.housesale.customer
{
    /// <summary>
    /// Code-behind whose protected fields bind to the markup controls of the same name; the only
    /// logic is the first-load population in Page_Load.
    /// </summary>
    public class customerDetail : System.Web.UI.Page
    {
        /// <summary>
        /// Query-string values, read again on every request, postbacks included.
        /// </summary>
        string optType;
        string rowID;

        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected HiddenField myhidden;
        protected ASPxTextBox ASPxTxtB_customerName;
        protected ASPxTextBox ASPxTxtB_cardID;
        protected ASPxTextBox ASPxTextBox_Age;
        protected ASPxComboBox ASPxCB_sexName;
        protected ASPxTextBox ASPxTxtB_QQ;
        protected ASPxTextBox ASPxTxtB_mobileTel;
        protected ASPxCheckBox ASPxChkB_marriageFlag;
        protected ASPxTextBox ASPxTxtB_Email;
        protected ASPxTextBox ASPxTxtB_workTel;
        protected ASPxTextBox tx_faxTel;
        protected ASPxTextBox tx_WBAddress;
        protected ASPxTextBox tx_workUnit;
        protected ASPxComboBox ASPxCmB_degreeName;
        protected ASPxComboBox ASPxCmB_famliyIn;
        protected ASPxComboBox cm_salePerson;
        protected ASPxComboBox ASPxCmB_jobName;
        protected ASPxTextBox tx_postName;
        protected ASPxTextBox tx_spouseName;
        protected ASPxTextBox tx_childrenName;
        protected ASPxTextBox tx_selfLike;
        protected ASPxComboBox ASPxCmB_customerType;
        protected ASPxTextBox ASPxTxtB_zipCode;
        protected ASPxComboBox ASPxCmB_customerSource;
        protected ASPxTextBox ASPxTxtB_newsAddress;
        protected ASPxDateEdit dt_callDate;
        protected ASPxTextBox tx_callNote;
        protected ASPxDateEdit dt_visitDate;
        protected ASPxTextBox tx_visitNote;
        protected ASPxCheckBox ck_holdDemand1;
        protected ASPxCheckBox ck_holdDemand2;
        protected ASPxCheckBox ck_holdDemand3;
        protected ASPxCheckBox ck_holdDemand4;
        protected ASPxCheckBox ck_holdDemand5;
        protected ASPxCheckBox ck_resisAnal1;
        protected ASPxCheckBox ck_resisAnal2;
        protected ASPxCheckBox ck_resisAnal3;
        protected ASPxCheckBox ck_resisAnal4;
        protected ASPxCheckBox ck_resisAnal5;
        protected ASPxCheckBox ck_resisAnal6;
        protected ASPxComboBox cb_siteSatisfied;
        protected ASPxComboBox cb_holdSatisfied;
        protected ASPxComboBox cb_priceSatisfied;
        protected ASPxComboBox cb_enviSatosfied;
        protected ASPxComboBox cb_demandLevel;
        protected ASPxComboBox cb_acceptPrice;
        protected ASPxComboBox cb_saleReason;
        protected ASPxCheckBox ck_returnFlag;
        protected ASPxMemo Memo_Note;
        protected ASPxTextBox tx_VIPCode;
        protected ASPxTextBox tx_VIPDate;

        protected void Page_Load(object sender, EventArgs e)
        {
            // "opt" selects the mode; only the value "e", in any letter case, triggers loading an
            // existing record.
            optType = Request.QueryString["opt"];
            rowID = Request.QueryString["rowID"];
            // Loading runs only on the first GET, so values the user edited are not overwritten by
            // the database on a postback.
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext dbdt = new RenbeZoDataClassesDataContext())
                {
                    // ToList runs the query before the using block disposes the context, so the
                    // combo binds to rows already held in memory.
                    List<empManage> emp = dbdt.empManage.ToList();
                    cm_salePerson.DataSource = emp;
                    cm_salePerson.DataBind();
                    //编辑
                    if (optType.ToLower() == "e" && rowID.ToString() != "")
                    {
                        // The key is compared as text, so rowID must match the record key's string
                        // form exactly; the first match wins and any duplicates are ignored.
                        costumerDetail c = dbdt.costumerDetail.Where(p => p.rowID.ToString() == rowID).FirstOrDefault();
                        if (c == null)
                        {
                            // An unknown rowID leaves the form blank apart from the salesperson
                            // list, with no message shown.
                            return;
                        }
                        // customerNo is kept in the hidden field, so it travels with the form on
                        // later postbacks.
                        myhidden.Value = c.customerNo;
                        ASPxTxtB_customerName.Text = c.customerName;
                        ASPxTxtB_cardID.Text = c.cardID;
                        ASPxTextBox_Age.Text = c.Age.ToString();
                        ASPxCB_sexName.Value = c.sexName;
                        ASPxTxtB_QQ.Text = c.QQ;
                        ASPxTxtB_mobileTel.Text = c.mobileTel;
                        // The flag is checked by its text form: only "1" ticks the box, and
                        // anything else, an empty string included, leaves it unchecked.
                        string marryiFlag = c.marriageFlag.ToString();
                        if (marryiFlag == "1")
                        {
                            ASPxChkB_marriageFlag.Checked = true;
                        }
                        else
                        {
                            ASPxChkB_marriageFlag.Checked = false;
                        }
                        ASPxTxtB_Email.Text = c.Email;
                        ASPxTxtB_workTel.Text = c.workTel;
                        // degreeName is written to the combo's Text, while the other combos get
                        // Value, which selects an item by its value.
                        ASPxCmB_degreeName.Text = c.degreeName;
                        ASPxCmB_famliyIn.Value = c.famliyIn;
                        cm_salePerson.Value = c.salePerson;
                        ASPxCmB_jobName.Value = c.jobName;
                        tx_postName.Value = c.postName;
                        tx_spouseName.Value = c.spouseName;
                        tx_childrenName.Value = c.childrenName;
                        tx_selfLike.Value = c.selfLike;
                        ASPxCmB_customerType.Value = c.customerType;
                        ASPxCmB_customerSource.Value = c.customerSource;
                        ASPxTxtB_zipCode.Text = c.zipCode;
                        ASPxTxtB_newsAddress.Text = c.newsAddress;
                        tx_faxTel.Text = c.faxTel;
                        tx_WBAddress.Text = c.WBAddress;
                        tx_workUnit.Text = c.workUnit;
                        cb_siteSatisfied.Value = c.siteSatisfied;
                        cb_holdSatisfied.Value = c.holdSatisfied;
                        cb_priceSatisfied.Value = c.priceSatisfied;
                        cb_enviSatosfied.Value = c.enviSatosfied;
                        cb_demandLevel.Value = c.demandLevel;
                        cb_acceptPrice.Value = c.acceptPrice;
                        cb_saleReason.Value = c.saleReason;

                        // Only an exact 1 marks the record as returned; zero, other numbers or no
                        // value leave the box unchecked.
                        if (c.returnFlag == 1)
                        {
                            ck_returnFlag.Checked = true;
                        }
                        else
                        {
                            ck_returnFlag.Checked = false;
                        }

                        // The dates are stored as strings and converted only when non-empty. A
                        // missing date leaves the editor at its default instead of passing an
                        // empty string to the converter.
                        if (c.callDate != null && c.callDate != "")
                        {
                            dt_callDate.Value = AlriLin.Common.PageValidate.stringToDateTime(c.callDate);
                        }
                        tx_callNote.Value = c.callNote;
                        if (c.visitDate != null && c.visitDate != "")
                        {
                            dt_visitDate.Value = AlriLin.Common.PageValidate.stringToDateTime(c.visitDate);
                        }
                        tx_visitNote.Value = c.visitNote;
                        Memo_Note.Text = c.Note;

                        // holdDemand holds several choices in one string. Each checkbox is ticked
                        // when its fixed label occurs anywhere in it, so one value containing the
                        // second and third labels ticks ck_holdDemand2 and ck_holdDemand3. Boxes
                        // are only ever set to true here, so boxes without a match keep the state
                        // given in the markup.
                        if (c.holdDemand != null && c.holdDemand != "")
                        {
                            if (c.holdDemand.IndexOf("不确定") != -1)
                            {
                                ck_holdDemand1.Checked = true;
                            }
                            if (c.holdDemand.IndexOf("二室一厅") != -1)
                            {
                                ck_holdDemand2.Checked = true;
                            }
                            if (c.holdDemand.IndexOf("三室一厅") != -1)
                            {
                                ck_holdDemand3.Checked = true;
                            }
                            if (c.holdDemand.IndexOf("三室二厅") != -1)
                            {
                                ck_holdDemand4.Checked = true;
                            }
                            if (c.holdDemand.IndexOf("四室二厅") != -1)
                            {
                                ck_holdDemand5.Checked = true;
                            }
                        }
                        // Same substring matching as holdDemand across six labels; only null is
                        // guarded, since an empty string matches none of the labels anyway.
                        if (c.resisAnal != null)
                        {
                            if (c.resisAnal.IndexOf("不确定") != -1)
                            {
                                ck_resisAnal1.Checked = true;
                            }
                            if (c.resisAnal.IndexOf("价格偏高") != -1)
                            {
                                ck_resisAnal2.Checked = true;

                            }
                            if (c.resisAnal.IndexOf("户型不合适") != -1)
                            {
                                ck_resisAnal3.Checked = true;
                            }
                            if (c.resisAnal.IndexOf("竞争影响") != -1)
                            {
                                ck_resisAnal4.Checked = true;
                            }
                            if (c.resisAnal.IndexOf("犹豫观望") != -1)
                            {
                                ck_resisAnal5.Checked = true;
                            }
                            if (c.resisAnal.IndexOf("其它原因") != -1)
                            {
                                ck_resisAnal6.Checked = true;
                            }
                        }
                        tx_VIPCode.Value = c.VIPCode;

                        // VIPDate is copied as raw text into a text box, unlike callDate and
                        // visitDate, which go through date conversion into date editors.
                        tx_VIPDate.Value = c.VIPDate;
                    }
                }
            }
        }
    }
}
