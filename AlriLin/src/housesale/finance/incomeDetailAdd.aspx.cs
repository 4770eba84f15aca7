/*
 * Adds or edits one houseGatheringDetail record, an income receipt for a house. On the first load
 * in edit mode, Page_Load fills the editors from the row whose rowID matches the query string.
 * Saving runs only through ASPxCallback1 with parameter "0", which calls savesm. savesm reads opt
 * and rowID from the query string again rather than from anything kept at load time. It inserts a
 * new row when opt is "a" and otherwise updates the matching row, returning the row's rowID as
 * text or "f".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data;
using DBUtility;
using DevExpress.Web.ASPxEditors;
using System.Web.UI.WebControls;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data;
using DevExpress.Data.Linq.Helpers;
using AlriLinDB;
using AlriLin.Common;

namespace AlriLin.housesale.finance
{
    public partial class incomeDetailAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                string sOpt = Request.QueryString["opt"];
                string s_rowID = Request.QueryString["rowID"];
                // Only opt "e" (in any letter case) together with a non-empty rowID loads an
                // existing row; any other request leaves the editors blank for a new entry.
                if (sOpt.ToLower() == "e" && s_rowID != "")
                {
                    using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                    {
                        // The match is on the Guid's string form, so rowID in the query string
                        // must be written exactly as Guid.ToString() writes it; only the first
                        // match is used.
                        List<houseGatheringDetail> houseColl = db.houseGatheringDetail.Where(p => p.rowID.ToString() == s_rowID).ToList();
                        if (houseColl.Count != 0)
                        {
                            houseGatheringDetail houseGather = houseColl[0];
                            businessNo.Text = houseGather.businessNo;
                            houseNo.Text = houseGather.houseNo;
                            houseName.Text = houseGather.houseName;
                            roomNo.Text = houseGather.roomNo;
                            // The date is restored through the editor's Value, while savesm reads
                            // it back through acceptDate.Text.
                            acceptDate.Value=houseGather.acceptDate;
                            // The amount is shown as its default ToString text; savesm parses it
                            // back with PageValidate.convertStrToDouble.
                            acceptMoney.Text = houseGather.acceptMoney.ToString();
                            acceptType.Text = houseGather.acceptType;
                            payType.Text = houseGather.payType;
                            // Only the combo's display text is restored; itemNo, which savesm
                            // takes from the combo's Value, is not read here.
                            itemsName.Text = houseGather.itemsName;
                            invoiceNo.Text = houseGather.invoiceNo;
                            invoiceType.Text = houseGather.invoiceType;
                            acceptPerson.Text = houseGather.acceptPerson;
                            Note.Text = houseGather.Note;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The client sends "0" to save and receives either the record's rowID or "f" in e.Result;
        /// any other parameter leaves the result unset.
        /// </summary>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            string btnKind = e.Parameter;
            switch (btnKind)
            {
                case "0":
                    e.Result = savesm();
                    break;
            }
        }
        protected string savesm()
        {
            string sOpt = Request.QueryString["opt"];
            string s_rowID = Request.QueryString["rowID"];
            // Any opt other than "a", including "e", takes the update branch.
            if (sOpt.ToLower() == "a")
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    houseGatheringDetail houseGather = new houseGatheringDetail();
                    // The key is generated here so it can be returned to the client as soon as the
                    // insert succeeds.
                    houseGather.rowID = Guid.NewGuid();
                    houseGather.businessNo = businessNo.Text;
                    houseGather.houseNo = houseNo.Text;
                    houseGather.houseName = houseName.Text;
                    houseGather.roomNo = roomNo.Text;
                    houseGather.acceptDate = acceptDate.Text;
                    houseGather.acceptMoney = PageValidate.convertStrToDouble(acceptMoney.Text);
                    houseGather.acceptType = acceptType.Text;
                    houseGather.payType = payType.Text;
                    // itemNo holds the selected item's value, or null when nothing is selected;
                    // itemsName holds the text shown in the combo.
                    houseGather.itemNo = itemsName.Value == null ? null : itemsName.Value.ToString();
                    houseGather.itemsName = itemsName.Text;
                    houseGather.invoiceNo = invoiceNo.Text;
                    houseGather.invoiceType = invoiceType.Text;
                    houseGather.acceptPerson = acceptPerson.Text;
                    houseGather.Note = Note.Text;

                    db.houseGatheringDetail.InsertOnSubmit(houseGather);
                    db.SubmitChanges();
                    // A new row's result is the Guid generated above.
                    return houseGather.rowID.ToString();
                }

            }
            else
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    // This is the same string comparison Page_Load uses, so save and load resolve
                    // the same row.
                    List<houseGatheringDetail> houseColl = db.houseGatheringDetail.Where(p => p.rowID.ToString() == s_rowID).ToList();
                    if (houseColl.Count == 0)
                    {
                        // "f" signals that no row matched the given rowID.
                        return "f";
                    }
                    // Only the update branch turns exceptions into "f"; an exception in the insert
                    // branch propagates out of the callback.
                    try
                    {
                        houseGatheringDetail houseGather = houseColl[0];
                        houseGather.businessNo = businessNo.Text;
                        houseGather.houseNo = houseNo.Text;
                        houseGather.houseName = houseName.Text;
                        houseGather.roomNo = roomNo.Text;
                        houseGather.acceptDate = acceptDate.Text;
                        houseGather.acceptMoney = PageValidate.convertStrToDouble(acceptMoney.Text);
                        houseGather.acceptType = acceptType.Text;
                        houseGather.payType = payType.Text;
                        houseGather.itemNo = itemsName.Value == null ? null : itemsName.Value.ToString();
                        houseGather.itemsName = itemsName.Text;
                        houseGather.invoiceNo = invoiceNo.Text;
                        houseGather.invoiceType = invoiceType.Text;
                        houseGather.acceptPerson = acceptPerson.Text;
                        houseGather.Note = Note.Text;

                        // The row was loaded by this data context and is tracked by it, so
                        // changing its properties and submitting is enough to update it.
                        db.SubmitChanges();
                        return houseGather.rowID.ToString();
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
