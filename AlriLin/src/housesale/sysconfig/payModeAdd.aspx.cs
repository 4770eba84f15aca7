/*
 * Backs the form for adding or editing one payMode record. The query string gives the mode ("a" to
 * add, "e" to edit) and the rowID. Both are read again on every request, callbacks included,
 * because savecl depends on them. On the first load of an edit, the record's fields are copied
 * into the text boxes. A client callback with parameter "0" then runs savecl, which inserts or
 * updates the record from those boxes and returns "t" or "f" as the callback result.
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
using System.Collections.Generic;
using DevExpress.Web.ASPxCallback;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using AlriLinDB;

namespace AlriLin.housesale.sysconfig
{
    public class payModeAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Taken from the "opt" query string and lower-cased before each comparison, so "A" and "a"
        /// both mean add.
        /// </summary>
        private String optType;
        private String s_rowID;

        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected SqlDataSource linqDataProjectNo;
        protected ASPxCallback ASPxCallback3;
        protected ASPxListBox ASPxListBox1;
        protected ASPxComboBox projectNoComo;
        protected ASPxTextBox modeCode;
        protected ASPxTextBox modeName;
        protected ASPxTextBox modeCheap;
        protected ASPxTextBox depositMoney;
        protected ASPxTextBox depostDate;
        protected ASPxTextBox onePayMoney;
        protected ASPxTextBox onePayDate;
        protected ASPxTextBox twoPayMoney;
        protected ASPxTextBox twoPayDate;
        protected ASPxTextBox threePayMoney;
        protected ASPxTextBox threePayDate;
        protected ASPxTextBox publicMoney;
        protected ASPxTextBox loansMoney;
        protected ASPxTextBox Note;

        protected void Page_Load(object sender, EventArgs e)
        {
            optType =  Request.QueryString["opt"];
            s_rowID = Request.QueryString["rowID"];
      
            // The boxes are filled only on the initial request; on postbacks the controls keep
            // what the user typed, which savecl then reads.
            if (!IsPostBack)
            {
                // Editing also needs a non-empty rowID; any other opt value leaves the form blank.
                if (optType.ToLower() == "e" && s_rowID != "")
                {
                    using (RenbeZoDataClassesDataContext d = new RenbeZoDataClassesDataContext())
                    {
                        // The record is found by comparing the text of rowID with the query string
                        // value; if none matches, the form stays empty.
                        AlriLinDB.payMode item = d.payMode.Where(p => p.rowID.ToString() == s_rowID).FirstOrDefault();
                        if (item == null) return;
                        this.projectNoComo.Value = item.projectNo;
                        this.modeCode.Text = item.modeCode;
                        this.modeName.Text  = item.modeName;
                        this.modeCheap.Text = item.modeCheap;
                        this.depositMoney.Text = item.depositMoney;
                        this.depostDate.Text = item.depostDate;
                        this.onePayMoney.Text = item.onePayMoney;
                        this.onePayDate.Text = item.onePayDate;
                        this.twoPayMoney.Text = item.twoPayMoney;
                        this.twoPayDate.Text  = item.twoPayDate;
                        this.threePayMoney.Text = item.threePayMoney;
                        this.threePayDate.Text = item.threePayDate;
                        this.publicMoney.Text = item.publicMoney;
                        this.loansMoney.Text = item.loansMoney;
                        this.Note.Text = item.Note;
                    }
                }
            }
        }
        /// <summary>
        /// Returns "t" when the changes are committed, and "f" when the edit target is missing or
        /// SubmitChanges throws. Any opt other than "a" is treated as an edit of the row named by
        /// s_rowID.
        /// </summary>
        protected string savecl()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext d =
           new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                if (optType.ToLower() == "a")
                {
                    AlriLinDB.payMode item = new AlriLinDB.payMode();
                    // A fresh Guid becomes the key of each new row, so repeated adds with
                    // identical field values still create separate records.
                    item.rowID = Guid.NewGuid();
                    // Every value is stored as a string. Each text box is trimmed except
                    // loansMoney, which is stored as typed.
                    item.projectNo = this.projectNoComo.Value.ToString();
                    item.modeCode = this.modeCode.Text.Trim();
                    item.modeName = this.modeName.Text.Trim();
                    item.modeCheap = this.modeCheap.Text.Trim();
                    item.depositMoney = this.depositMoney.Text.Trim();
                    item.depostDate = this.depostDate.Text.Trim();
                    item.onePayMoney = this.onePayMoney.Text.Trim();
                    item.onePayDate = this.onePayDate.Text.Trim();
                    item.twoPayMoney = this.twoPayMoney.Text.Trim();
                    item.twoPayDate = this.twoPayDate.Text.Trim();
                    item.threePayMoney = this.threePayMoney.Text.Trim();
                    item.threePayDate = this.threePayDate.Text.Trim();
                    item.publicMoney = this.publicMoney.Text.Trim();
                    item.loansMoney = this.loansMoney.Text;
                    item.Note = this.Note.Text.Trim();
                    d.payMode.InsertOnSubmit(item);


                }
                else
                {
                    // Only the first matching row is updated; with no match, "f" is returned
                    // before anything is submitted.
                    List<AlriLinDB.payMode> items = d.payMode.Where(p => p.rowID.ToString() == s_rowID).ToList();

                    if (items.Count > 0)
                    {
                        items[0].projectNo = this.projectNoComo.Value.ToString();
                        items[0].modeCode = this.modeCode.Text.Trim();
                        items[0].modeName = this.modeName.Text.Trim();
                        items[0].modeCheap = this.modeCheap.Text.Trim();
                        items[0].depositMoney = this.depositMoney.Text.Trim();
                        items[0].depostDate = this.depostDate.Text.Trim();
                        items[0].onePayMoney = this.onePayMoney.Text.Trim();
                        items[0].onePayDate = this.onePayDate.Text.Trim();
                        items[0].twoPayMoney = this.twoPayMoney.Text.Trim();
                        items[0].twoPayDate = this.twoPayDate.Text.Trim();
                        items[0].threePayMoney = this.threePayMoney.Text.Trim();
                        items[0].threePayDate = this.threePayDate.Text.Trim();
                        items[0].publicMoney = this.publicMoney.Text.Trim();
                        items[0].loansMoney = this.loansMoney.Text;
                        items[0].Note = this.Note.Text.Trim();
                    }
                    else
                    {
                        return "f";
                    }
                }
                // The exception is caught so that the client receives "f" instead of a callback
                // error.
                try
                {
                    d.SubmitChanges();
                    return "t";
                }
                catch (Exception)
                {
                    return "f";
                }
            }
        }

      

        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Any other parameter leaves e.Result unset.
            if (e.Parameter == "0")
            {
                e.Result = savecl();
            }
        }


    }
}
