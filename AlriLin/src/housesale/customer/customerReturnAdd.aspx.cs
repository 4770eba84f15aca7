/*
 * Records a follow-up visit for one customer. On first load it fills the staff combo box, puts the
 * customer found by the rowID query value into a hidden field and a text box, sets the visit date
 * to now, and makes the editors read-only when opt is "see". A save callback with parameter "0"
 * inserts a new visit when opt is "a". With any other opt it updates the visit whose rowID
 * matches, and it answers "t" or "f". A second callback with parameter "2" deletes the last
 * selected grid row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using AlriLinDB;
namespace AlriLin.housesale.customer
{
    public partial class customerReturnAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Both fields are read from the query string on every request, callbacks included, because
        /// a new page object is built each time and save depends on optType. opt must be present,
        /// since ToLower is called on it without a null check.
        /// </summary>
        string optType;
        string rowID;
        protected void Page_Load(object sender, EventArgs e)
        {
            optType = Request.QueryString["opt"];
            rowID = Request.QueryString["rowID"];
            if (!IsPostBack)
            {
                using (AlriLinDB.RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                {
                    var EmpList = dc.empManage.ToList();
                    cm_returnVisitPerson.DataSource = EmpList;
                    cm_returnVisitPerson.DataBind();
                    if (optType.ToLower() == "see"&&rowID.ToString()!="")
                    {
                        cm_returnVisitPerson.Enabled = false;
                        mm_returnVIsitNote.Enabled = false;
                        dt_returnVisitDate.Enabled = false;
                    }
                    // Matches on the text form of the key. Indexing [0] requires at least one
                    // costumerDetail row with that rowID. The customerNo stored in myhidden is
                    // what save later reads back.
                    var cusInfo = dc.costumerDetail.Where(p => p.rowID.ToString() == rowID).ToList()[0];
                    myhidden.Value = cusInfo.customerNo;
                    tx_customerName.Text = cusInfo.customerName;
                    dt_returnVisitDate.Date = DateTime.Now;
                }
            }

        }
        protected string save()
        {
            string customerNo = myhidden.Value;
            string customerName = tx_customerName.Text.Trim();
            string returnVisitDate = null;
            // An empty date editor leaves returnVisitDate null, so the visit is stored with a null
            // date instead of a converted string.
            if (dt_returnVisitDate.Text != null && dt_returnVisitDate.Text!="")
            {
                returnVisitDate = AlriLin.Common.PageValidate.dateTimeToString(dt_returnVisitDate.Text);
            }
            string returnVIsitNote = mm_returnVIsitNote.Text;
            // A staff member must be selected. This runs before the try block, so a missing choice
            // is not turned into "f".
            string returnVisitPerson = cm_returnVisitPerson.Value.ToString();
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // Any opt other than "a", in any letter case, takes the update path, keyed by the
                // query-string rowID.
                if (optType.ToLower() == "a")
                {
                    AlriLinDB.costumerReturn cm = new AlriLinDB.costumerReturn();
                    cm.rowID = Guid.NewGuid();
                    cm.customerNo = customerNo;
                    cm.customerName = customerName;
                    cm.returnVisitDate = returnVisitDate;
                    cm.returnVIsitNote = returnVIsitNote;
                    cm.returnVisitPerson = returnVisitPerson;
                    db.costumerReturn.InsertOnSubmit(cm);

                }
                else
                {
                    var emp = db.costumerReturn.Where(p => p.rowID.ToString() == rowID).ToList();
                    // With no match nothing is modified and the method returns "f".
                    if (emp.Count == 0)
                    {
                        return "f";
                    }
                    if (emp.Count > 0)
                    { emp[0].customerNo = customerNo;
                    emp[0].customerName = customerName;
                    emp[0].returnVisitDate = returnVisitDate;
                    emp[0].returnVIsitNote = returnVIsitNote;
                    emp[0].returnVisitPerson = returnVisitPerson;
                    }
                }
                // Only SubmitChanges is guarded here. Any exception it throws becomes "f" for the
                // client callback.
                try
                {
                    db.SubmitChanges();
                    return "t";
                }
                catch
                {
                    return "f";

                }

            }

        }
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Any other parameter leaves e.Result unset.
            if (e.Parameter == "0")
            {
                e.Result = save();
            }
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Only "2" does any work. "4" and "0" are accepted and ignored.
            switch (e.Parameter)
            {
                case "2":
                    deleteRow();
                    break;
                case "4":
                    break;
                case "0":
                    break;
            }
        }
        protected void deleteRow()
        {
           
            using (AlriLinDB.RenbeZoDataClassesDataContext mydc = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                dt t = new dt();
                // GetSelectedFieldValues returns one rowID per selected row. With keys A, B and C
                // selected, only C, the last one, is deleted.
                var value = ((List<object>)ASPxGridView1.GetSelectedFieldValues("rowID")).ToList();
                if (value.Count > 0)
                {
                   t.s_rowID = value[value.Count - 1].ToString();
                    AlriLinDB.costumerReturn cm = mydc.costumerReturn.Where(p => p.rowID.ToString() == t.s_rowID).FirstOrDefault();
                    if (cm == null)
                        return;
                    mydc.costumerReturn.DeleteOnSubmit(cm);
                    mydc.SubmitChanges();
                }
            }
        }
        private sealed class dt
        {
            public string s_rowID;
        }
    }
}
