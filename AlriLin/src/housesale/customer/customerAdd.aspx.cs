/*
 * Adds a new customer record or edits an existing one, with the mode chosen by the query-string
 * values "opt" and "rowID". On the first request, Page_Load binds the sales-person combo from
 * empManage. In edit mode it also fills every editor from the matching costumerDetail row and
 * locks the project combo. Saving runs through a DevExpress callback: ASPxCallback2 with parameter
 * "0" calls save. save reads the editors, then either inserts a row (new GUID key, number from
 * createCustomerNo) or updates the row found by rowID, and returns "t". ASPxCallback3 hands its
 * parameter to PageValidate.IDCardConvert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlriLin.Common;

namespace AlriLin.housesale.customer
{
    public partial class customerAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Row key taken from the query string on every request; it is matched against the text
        /// form of costumerDetail.rowID, both when loading and when updating.
        /// </summary>
        string rowID;
        /// <summary>
        /// Mode flag from the query string: Page_Load fills the form only for "e", while save
        /// inserts for "a" (any case) and treats every other value as an update.
        /// </summary>
        string optType = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Page fields do not survive between requests, so both values are re-read here before
            // the IsPostBack test; callback requests, which save runs under, therefore see them
            // too.
            optType = Request.QueryString["opt"];
            rowID = Request.QueryString["rowID"];
            // Filling runs only on the first request; on postbacks and callbacks the editors carry
            // the posted values, and refilling them here would overwrite what the user typed.
            if (!IsPostBack)
            {

                using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    // Loads the whole employee table into memory as the data source for the
                    // sales-person combo.
                    List<AlriLinDB.empManage> empList = db.empManage.ToList();
                    cm_salePerson.DataSource = empList;
                    cm_salePerson.DataBind();

                    // Both conditions are needed to fill the form; otherwise the page stays blank,
                    // ready for a new customer.
                    if (optType == "e" && !String.IsNullOrEmpty(rowID))
                    {
                        // FirstOrDefault gives null when no row's rowID text equals the query
                        // value.
                        AlriLinDB.costumerDetail costumerEntity = db.costumerDetail.Where(p => p.rowID.ToString() == rowID).FirstOrDefault();
                        if (costumerEntity == null)
                        {
                            // An unknown rowID leaves the form empty apart from the bound
                            // sales-person list.
                            return;
                        }
                        // The existing customer number is kept in the hidden field so that save
                        // writes the same number back on update.
                        myhidden.Value = costumerEntity.customerNo;
                        ASPxTxtB_customerName.Text = costumerEntity.customerName;
                        ASPxTxtB_cardID.Text = costumerEntity.cardID;
                        ASPxTextBox_Age.Text = costumerEntity.Age.ToString();
                        projectNoComo.Value = costumerEntity.projectNo;

                        // The project cannot be changed once a customer exists; the update branch
                        // of save never writes projectNo either.
                        projectNoComo.ReadOnly = true;
                        projectNoComo.Enabled = false;

                        sexName.Text = costumerEntity.sexName;
                        ASPxCmB_degreeName.Text = costumerEntity.degreeName;
                        ASPxCmB_jobName.Text = costumerEntity.jobName;
                        dt_callDate.Text = costumerEntity.callDate;
                        dt_visitDate.Text = costumerEntity.visitDate;
                        cb_holdDemand.Text = costumerEntity.holdDemand;
                        ASPxCmB_famliyIn.Text = costumerEntity.famliyIn;
                        ASPxCmB_customerSource.Text = costumerEntity.customerSource;
                        cb_resisAnal.Text = costumerEntity.resisAnal;
                        cb_siteSatisfied.Text = costumerEntity.siteSatisfied;
                        cb_priceSatisfied.Text = costumerEntity.priceSatisfied;
                        cb_demandLevel.Text = costumerEntity.demandLevel;
                        cb_saleReason.Text = costumerEntity.saleReason;
                        cm_salePerson.Text = costumerEntity.salePerson;
                        ASPxCmB_customerType.Text = costumerEntity.customerType;
                        cb_holdSatisfied.Text = costumerEntity.holdSatisfied;
                        cb_enviSatosfied.Text = costumerEntity.enviSatosfied;
                        cb_acceptPrice.Text = costumerEntity.acceptPrice;
                        ASPxTxtB_QQ.Text = costumerEntity.QQ;
                        ASPxTxtB_mobileTel.Text = costumerEntity.mobileTel;
                        // The stored flag is numeric; only a value whose text is "1" checks the
                        // box, and everything else leaves it cleared.
                        String marriageFlag = costumerEntity.marriageFlag.ToString();
                        if (marriageFlag == "1")
                        {
                            ASPxChkB_marriageFlag.Checked = true;
                        }
                        else
                        {
                            ASPxChkB_marriageFlag.Checked = false;
                        }
                        ASPxTxtB_Email.Text = costumerEntity.Email;
                        ASPxTxtB_workTel.Text = costumerEntity.workTel;
                        // Combo boxes given Text above are set again through Value here, so the
                        // item whose value matches the stored string is selected.
                        ASPxCmB_degreeName.Text = costumerEntity.degreeName;
                        ASPxCmB_famliyIn.Value = costumerEntity.famliyIn;
                        cm_salePerson.Value = costumerEntity.salePerson;
                        ASPxCmB_jobName.Value = costumerEntity.jobName;
                        tx_postName.Value = costumerEntity.postName;
                        tx_spouseName.Value = costumerEntity.spouseName;
                        tx_childrenName.Value = costumerEntity.childrenName;
                        tx_selfLike.Value = costumerEntity.selfLike;
                        ASPxCmB_customerType.Value = costumerEntity.customerType;
                        ASPxCmB_customerSource.Value = costumerEntity.customerSource;
                        ASPxTxtB_zipCode.Text = costumerEntity.zipCode;
                        ASPxTxtB_newsAddress.Text = costumerEntity.newsAddress;
                        tx_faxTel.Text = costumerEntity.faxTel;
                        tx_workUnit.Text = costumerEntity.workUnit;

                        cb_siteSatisfied.Value = costumerEntity.siteSatisfied;
                        cb_holdDemand.Value = costumerEntity.holdDemand;
                        cb_resisAnal.Value = costumerEntity.resisAnal;
                        cb_holdSatisfied.Value = costumerEntity.holdSatisfied;
                        cb_priceSatisfied.Value = costumerEntity.priceSatisfied;
                        cb_enviSatosfied.Value = costumerEntity.enviSatosfied;
                        cb_demandLevel.Value = costumerEntity.demandLevel;
                        cb_acceptPrice.Value = costumerEntity.acceptPrice;
                        cb_saleReason.Value = costumerEntity.saleReason;
                        // Only 1 checks the box; 0 or any other stored value clears it.
                        if (costumerEntity.returnFlag == 1)
                        {
                            ck_returnFlag.Checked=true;
                        }
                        else 
                        {
                            ck_returnFlag.Checked=false;
                        }
                        // Dates are stored as strings; only a non-empty one is converted with
                        // PageValidate.stringToDateTime into the date editor's value, so a blank
                        // date leaves the editor empty.
                        if (costumerEntity.callDate != null && costumerEntity.callDate != "")
                        {
                            dt_callDate.Value = AlriLin.Common.PageValidate.stringToDateTime(costumerEntity.callDate);
                        }
                        tx_callNote.Value = costumerEntity.callNote;
                        if (costumerEntity.visitDate != null && costumerEntity.visitDate != "")
                        {
                            dt_visitDate.Value = AlriLin.Common.PageValidate.stringToDateTime(costumerEntity.visitDate);
                        }
                        tx_visitNote.Value = costumerEntity.visitNote;
                        Memo_Note.Text = costumerEntity.Note;
                        tx_VIPCode.Value = costumerEntity.VIPCode;
                        tx_VIPDate.Value = costumerEntity.VIPDate;
                    }
                }
            }
        }
        /// <summary>
        /// Reads every editor into locals, writes through a fresh data context and returns "t",
        /// which ASPxCallback2 passes to the client; any exception thrown on the way fails the
        /// callback instead.
        /// </summary>
        protected string save()
        {
            string projectNo;
            if (this.Session["projectNo"] != null)
            {
                projectNo = this.Session["projectNo"].ToString();

            }
            else 
            {
                projectNo = "001";
            }
            // Holds the loaded number in edit mode; in add mode it is replaced by a generated one.
            string customerNo = myhidden.Value;
            string customerName = ASPxTxtB_customerName.Text.Trim();
            string cardID = ASPxTxtB_cardID.Text.Trim();
            string Age = ASPxTextBox_Age.Text.Trim();
            string sexName = this.sexName.Text;
            string QQ = ASPxTxtB_QQ.Text.Trim();
            string mobileTel = ASPxTxtB_mobileTel.Text.Trim();
            // The check box is turned into the 1/0 value that the column stores and that Page_Load
            // reads back.
            int marriageFlag;
            if(ASPxChkB_marriageFlag.Checked)
            {
                marriageFlag=1;
            }
            else
            {
                marriageFlag=0;
            }
            string Email = ASPxTxtB_Email.Text.Trim();
            string workTel = ASPxTxtB_workTel.Text.Trim();
            string degreeName = ASPxCmB_degreeName.Text.Trim();
            // Convert.ToString turns a null combo value into an empty string, so an unselected
            // combo is saved as "" rather than null.
            string famliyIn = Convert.ToString(ASPxCmB_famliyIn.Value);
            string salePerson = Convert.ToString(cm_salePerson.Value);
            string jobName = Convert.ToString(ASPxCmB_jobName.Value);
            string postName = tx_postName.Text.Trim();
            string spouseName = tx_spouseName.Text.Trim();
            string childrenName = tx_childrenName.Text.Trim();
            string selfLike = tx_selfLike.Text.Trim();
            string customerType = Convert.ToString(ASPxCmB_customerType.Value);
            string customerSource = Convert.ToString(ASPxCmB_customerSource.Value);
            string zipCode = ASPxTxtB_zipCode.Text.Trim();
            string newsAddress = ASPxTxtB_newsAddress.Text.Trim();
            // Unlike most text fields, fax and work unit are saved without trimming.
            string faxTel = tx_faxTel.Text;
            string workUnit = tx_workUnit.Text;
            string siteSatisfied = Convert.ToString(cb_siteSatisfied.Value);
            string holdDemand = Convert.ToString(cb_holdDemand.Value);
            string resisAnal = Convert.ToString(cb_resisAnal.Value);
            string priceSatisfied = Convert.ToString(cb_priceSatisfied.Value);
            string enviSatosfied = Convert.ToString(cb_enviSatosfied.Value);
            string holdSatisfied = Convert.ToString(cb_holdSatisfied.Value);
            string demandLevel = Convert.ToString(cb_demandLevel.Value);
            string acceptPrice = Convert.ToString(cb_acceptPrice.Value);
            string saleReason = Convert.ToString(cb_saleReason.Value);
            int returnFlag;
            if (ck_returnFlag.Checked)
            {
                returnFlag = 1;
            }
            else 
            {
                returnFlag = 0;
            }
            // Stays null when the date editor is empty, so the column gets null; otherwise
            // PageValidate.dateTimeToString turns the editor text into the stored string form.
            string callDate = null;
            if (dt_callDate.Text != null && dt_callDate.Text != "")
            {
                callDate = PageValidate.dateTimeToString(dt_callDate.Text);
            }
            string callNote = tx_callNote.Text.Trim();
            string visitDate = null;
            if (dt_visitDate.Text != null && dt_visitDate.Text != "")
            {
                visitDate = PageValidate.dateTimeToString(dt_visitDate.Text);
            }
            string visitNote = tx_visitNote.Text.Trim();
            string Note = Memo_Note.Text;
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // Lower-casing makes "A" and "a" both mean insert; any other value falls through
                // to the update branch.
                if (optType.ToLower() == "a")
                {
                    // The new record's project comes from the project combo.
                    string projectNoParam = Convert.ToString(projectNoComo.Value);
                    // The number is produced by the database before the entity is built, on the
                    // same context connection.
                    customerNo = createCustomerNo(db, projectNoParam);
                    AlriLinDB.costumerDetail costumerEntity = new AlriLinDB.costumerDetail();

                    // A fresh GUID becomes the key that edit links later pass back as rowID.
                    costumerEntity.rowID = Guid.NewGuid();
                    // With no project selected, Value is null and this call throws, so nothing is
                    // inserted.
                    costumerEntity.projectNo = projectNoComo.Value.ToString();
                    costumerEntity.customerNo = customerNo;
                    costumerEntity.customerName = customerName;
                    costumerEntity.cardID = cardID;
                    // An empty age leaves Age unset; non-numeric text makes int.Parse throw and
                    // the save fails before any write.
                    if (Age != "")
                    {
                        costumerEntity.Age = int.Parse(Age);
                    }
                    costumerEntity.sexName = sexName;
                    costumerEntity.degreeName = degreeName;
                    costumerEntity.jobName = jobName;
                    costumerEntity.callDate = callDate;
                    costumerEntity.visitDate = visitDate;
                    costumerEntity.holdDemand = holdDemand;
                    costumerEntity.famliyIn = famliyIn;
                    costumerEntity.customerSource = customerSource;
                    costumerEntity.resisAnal = resisAnal;
                    costumerEntity.siteSatisfied = siteSatisfied;
                    costumerEntity.priceSatisfied = priceSatisfied;
                    costumerEntity.demandLevel = demandLevel;
                    costumerEntity.saleReason = saleReason;
                    costumerEntity.salePerson = salePerson;
                    costumerEntity.customerType = customerType;
                    costumerEntity.holdSatisfied = holdSatisfied;
                    costumerEntity.enviSatosfied = enviSatosfied;
                    costumerEntity.acceptPrice = acceptPrice;
                    costumerEntity.QQ = QQ;
                    costumerEntity.mobileTel = mobileTel;
                    costumerEntity.marriageFlag = marriageFlag;
                    costumerEntity.Email = Email;
                    costumerEntity.workTel = workTel;
                    costumerEntity.degreeName = degreeName;
                    costumerEntity.famliyIn = famliyIn;
                    costumerEntity.salePerson = salePerson;
                    costumerEntity.jobName = jobName;
                    costumerEntity.postName = postName;
                    costumerEntity.spouseName = spouseName;
                    costumerEntity.childrenName = childrenName;
                    costumerEntity.selfLike = selfLike;
                    costumerEntity.customerType = customerType;
                    costumerEntity.customerSource = customerSource;
                    costumerEntity.zipCode = zipCode;
                    costumerEntity.newsAddress = newsAddress;
                    costumerEntity.faxTel=faxTel;
                    costumerEntity.workUnit = workUnit;
                    costumerEntity.siteSatisfied = siteSatisfied;
                    costumerEntity.holdDemand = holdDemand;
                    costumerEntity.resisAnal = resisAnal;
                    costumerEntity.holdSatisfied = holdSatisfied;
                    costumerEntity.priceSatisfied = priceSatisfied;
                    costumerEntity.enviSatosfied = enviSatosfied;
                    costumerEntity.demandLevel = demandLevel;
                    costumerEntity.acceptPrice = acceptPrice;
                    costumerEntity.saleReason = saleReason;
                    costumerEntity.returnFlag = returnFlag;
                    costumerEntity.Note = Note;
                    costumerEntity.callDate = callDate;
                    costumerEntity.callNote = callNote;
                    costumerEntity.visitDate = visitDate;
                    costumerEntity.visitNote = visitNote;
                    // Only queued here; the row reaches the database at SubmitChanges below.
                    db.costumerDetail.InsertOnSubmit(costumerEntity);
                }
                else
                {
                    // Uses the same text comparison on rowID as Page_Load; the list is read so
                    // that the no-match case can be tested.
                    List<AlriLinDB.costumerDetail> costumerList = db.costumerDetail.Where(p => p.rowID.ToString() == rowID).ToList();
                    // When no row matches, nothing is changed, yet SubmitChanges still runs and
                    // "t" is still returned.
                    if (costumerList.Count > 0)
                    {
                        AlriLinDB.costumerDetail costumerEntity = costumerList[0];
                        // The update leaves rowID and projectNo unchanged and rewrites the rest
                        // from the editors.
                        costumerEntity.customerNo = customerNo;
                        costumerEntity.customerName = customerName;
                        costumerEntity.cardID = cardID;
                        if (Age != "")
                        {
                            costumerEntity.Age = int.Parse(Age);
                        }
                        costumerEntity.sexName = sexName;
                        costumerEntity.degreeName = degreeName;
                        costumerEntity.jobName = jobName;
                        costumerEntity.callDate = callDate;
                        costumerEntity.visitDate = visitDate;
                        costumerEntity.holdDemand = holdDemand;
                        costumerEntity.famliyIn = famliyIn;
                        costumerEntity.customerSource = customerSource;
                        costumerEntity.resisAnal = resisAnal;
                        costumerEntity.siteSatisfied = siteSatisfied;
                        costumerEntity.priceSatisfied = priceSatisfied;
                        costumerEntity.demandLevel = demandLevel;
                        costumerEntity.saleReason = saleReason;
                        costumerEntity.salePerson = salePerson;
                        costumerEntity.customerType = customerType;
                        costumerEntity.holdSatisfied = holdSatisfied;
                        costumerEntity.enviSatosfied = enviSatosfied;
                        costumerEntity.acceptPrice = acceptPrice;
                        costumerEntity.QQ = QQ;
                        costumerEntity.mobileTel = mobileTel;
                        costumerEntity.marriageFlag = marriageFlag;
                        costumerEntity.Email = Email;
                        costumerEntity.workTel = workTel;
                        costumerEntity.degreeName = degreeName;
                        costumerEntity.famliyIn = famliyIn;
                        costumerEntity.salePerson = salePerson;
                        costumerEntity.jobName = jobName;
                        costumerEntity.postName = postName;
                        costumerEntity.spouseName = spouseName;
                        costumerEntity.childrenName = childrenName;
                        costumerEntity.selfLike = selfLike;
                        costumerEntity.customerType = customerType;
                        costumerEntity.customerSource = customerSource;
                        costumerEntity.zipCode = zipCode;
                        costumerEntity.newsAddress = newsAddress;
                        costumerEntity.faxTel = faxTel;
                        costumerEntity.workUnit = workUnit;
                        costumerEntity.siteSatisfied = siteSatisfied;
                        costumerEntity.holdDemand = holdDemand;
                        costumerEntity.resisAnal = resisAnal;
                        costumerEntity.priceSatisfied = priceSatisfied;
                        costumerEntity.enviSatosfied = enviSatosfied;
                        costumerEntity.demandLevel = demandLevel;
                        costumerEntity.acceptPrice = acceptPrice;
                        costumerEntity.saleReason = saleReason;
                        costumerEntity.returnFlag = returnFlag;
                        costumerEntity.Note = Note;
                        costumerEntity.callDate = callDate;
                        costumerEntity.callNote = callNote;
                        costumerEntity.visitDate = visitDate;
                        costumerEntity.visitNote = visitNote;
                    }
                }
                // One SubmitChanges serves both branches, so the insert or the update is written
                // in a single call.
                db.SubmitChanges();
                // The client receives this literal as the callback result whenever the submit does
                // not throw.
                return "t";
            }
        }
        /// <summary>
        /// Runs the stored procedure pro_createCustomerNo for the given project on the
        /// DataContext's own connection and returns the customerNo column of the first result row.
        /// </summary>
        private static string createCustomerNo(AlriLinDB.RenbeZoDataClassesDataContext db, string projectNo)
        {
            DbConnection conn = db.Connection;
            // Records whether this method must open the connection, so it closes only a connection
            // it opened itself.
            bool opened = conn.State != ConnectionState.Open;
            if (opened)
            {
                conn.Open();
            }
            try
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "exec pro_createCustomerNo @projectNo";
                    DbParameter param = cmd.CreateParameter();
                    param.ParameterName = "@projectNo";
                    // A null project number is sent as DBNull, because ADO.NET treats a parameter
                    // whose Value is null as not supplied.
                    param.Value = (object)projectNo ?? DBNull.Value;
                    cmd.Parameters.Add(param);
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        // The result of Read is not checked; if the procedure returns no row,
                        // reading the column throws and save fails.
                        reader.Read();
                        return reader["customerNo"].ToString();
                    }
                }
            }
            finally
            {
                // A connection that was already open when the method was called is left open for
                // the caller.
                if (opened)
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Only the parameter "0" triggers save; any other value leaves Result unset and nothing is
        /// saved.
        /// </summary>
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            if (e.Parameter == "0")
            {
                e.Result = save();
            }

        }
        /// <summary>
        /// For a non-blank parameter, returns PageValidate.IDCardConvert's result for it; a blank
        /// or whitespace parameter leaves Result unset.
        /// </summary>
        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(e.Parameter))
            {
                e.Result = PageValidate.IDCardConvert(e.Parameter);
            }
        }
    }
}
