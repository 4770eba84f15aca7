/*
 * Shows one house-sale contract record, picked by the business number in the query string, and
 * lets the user edit its contract state, missing-info selection, execution note and three flags.
 * On the first request Page_Load fills every editor and both grids from a LINQ to SQL data
 * context. Later requests only re-read the query string and session into the fields. A DevExpress
 * callback with parameter "0" runs save, which writes the editable values back and returns "t" or
 * "f" to the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Data.Filtering;
using AlriLinDB;

namespace AlriLin.housesale.reserHouse
{
    public partial class contractHouse : System.Web.UI.Page
    {
        /// <summary>
        /// Set again on every request, including callbacks, because save finds the record through
        /// sBussionNo.
        /// </summary>
        private string sHouseNo;
        private string sBussionNo;
        private string sProjectNo;
    
        protected void Page_Load(object sender, EventArgs e)
        {
            this.sHouseNo = Request.QueryString["houseNO"];
            this.sBussionNo = Request.QueryString["bussionNo"];
            // Stays null when the session has no project number, and is then used as-is in the
            // pay-mode lookup.
            if (Session["projectNo"] != null)
            {
                this.sProjectNo = Session["projectNo"].ToString();
            }
            // Filling only on the first request keeps the posted editor values on callbacks, so
            // save reads the user's edits instead of freshly loaded data.
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    // Takes the first houseSale row with this business number. If no row matches,
                    // indexing [0] throws.
                    var obj = (from p in db.houseSale where p.businessNo == this.sBussionNo select p).ToList()[0];
                    this.businessNo.Text = obj.businessNo;
                    this.contractNo.Text = obj.contractNo;
                    this.houseNo.Text = obj.houseNo;
                    this.houseName.Text = obj.houseName;
                    this.signingDate.Text = obj.signingDate;
                    this.giveDate.Text = obj.giveDate;
                    this.saleArea.Text = obj.saleArea.ToString();
                    this.salePrice.Text = obj.salePrice.ToString();
                    this.saleTotal.Text = obj.saleTotal.ToString();
                    this.customerName.Text = obj.customerName;
                    this.cardID.Text = obj.cardID;
                    this.mobileTel.Text = obj.mobileTel;
                    this.workTel.Text = obj.workTel;
                    this.newsAddress.Text = obj.newsAddress;
                    this.VIPCardNo.Text = obj.VIPCardNo;
                    this.moneyRoll.Text = obj.moneyRoll.ToString();
                    // The sale stores a pay-mode code. Its display name comes from the payMode
                    // table, limited to the current project. When nothing matches, payMode1 keeps
                    // its markup value.
                    if (obj.payMode != null)
                    {
                        var p = (from m in db.payMode
                                 where m.modeCode == obj.payMode && m.projectNo == this.sProjectNo
                                 select m).FirstOrDefault();
                        if (p != null)
                        {
                            this.payMode1.Text = p.modeName;
                        }
                    }
                    this.payCheap.Text = obj.payCheap.ToString();
                    this.VIPCheap.Text = obj.VIPCheap.ToString();
                    this.returnRent.Text = obj.returnRent.ToString();
                    this.returnMonth.Text = obj.returnMonth.ToString();
                    this.returnMoney.Text = obj.returnMoney.ToString();
                    this.otherCheap1.Text = obj.otherCheap1.ToString();
                    this.otherCheap2.Text = obj.otherCheap2.ToString();
                    this.otherCheap3.Text = obj.otherCheap3.ToString();
                    this.cheapTotal.Text = obj.cheapTotal.ToString();
                    this.ohterMoney.Text = obj.ohterMoney.ToString();
                    this.endAdjust.Text = obj.endAdjust.ToString();
                    this.totalMoney.Text = obj.totalMoney.ToString();
                    this.depositMoney.Text = obj.depositMoney.ToString();
                    this.oneMoney.Text = obj.oneMoney.ToString();
                    this.twoMoney.Text = obj.twoMoney.ToString();
                    this.threeMoney.Text = obj.threeMoney.ToString();
                    this.publicMoney.Text = obj.publicMoney.ToString();
                    this.loansMoney.Text = obj.loansMoney.ToString();
                    // salePerson holds an employee number as text, so empNO is converted to string
                    // before comparing. Only the first match's name is shown.
                    var empList = (from p in db.empManage where p.empNO.ToString() == obj.salePerson select p).ToList();
                    if (empList.Count != 0)
                    {
                        this.salePerson.Text = empList[0].empName;
                    }
                    this.orderReason.Text = obj.orderReason;
                    this.contractState.Value = obj.contractState;
                    this.infoLack.Value = obj.infoLack;
                    this.executeNote.Text = obj.executeNote;
                    // Flags are stored as integers, and only the value 1 checks the box. Any other
                    // value, such as 0 or 2, leaves it unchecked.
                    if (obj.infoFlag == 1)
                    {
                        this.infoFlag.Checked = true;
                    }
                    else
                    {
                        this.infoFlag.Checked = false;
                    }
                    if (obj.PushMoneyFlag == 1)
                    {
                        this.PushMoneyFlag.Checked = true;
                    }
                    else
                    {
                        this.PushMoneyFlag.Checked = false;
                    }
                    if (obj.lendingFlag == 1)
                    {
                        this.lendingFlag.Checked = true;
                    }
                    else
                    {
                        this.lendingFlag.Checked = false;
                    }
                    // The state combo lists codeDictionary rows of one fixed type name, ordered by
                    // code.
                    var stateList = (from p in db.codeDictionary where p.typeName == "合同状态" orderby p.code select p).ToList();
                    this.contractState.DataSource = stateList;
                    this.contractState.DataBind();
                    // gridData1 shows the amounts due for this business number and gridData2 shows
                    // the amounts received. Their sums give the outstanding balance below.
                    List<houseGatheringItems> list1 = (from p in db.houseGatheringItems where p.businessNo == this.sBussionNo select p).ToList();
                    this.gridData1.DataSource = list1;
                    this.gridData1.DataBind();
                    List<houseGatheringDetail> list2 = (from p in db.houseGatheringDetail where p.businessNo == this.sBussionNo select p).ToList();
                    this.gridData2.DataSource = list2;
                    this.gridData2.DataBind();
                    // A SQL SUM over no rows gives null, so either total can be null when a grid
                    // is empty.
                    double? should = (from m in db.houseGatheringItems where m.businessNo == this.sBussionNo select m.shouldMoney).Sum();
                    double? accept = (from m in db.houseGatheringDetail where m.businessNo == this.sBussionNo select m.acceptMoney).Sum();
                    // Null totals become 0 so the subtraction still yields a number. For example,
                    // due 10000 with nothing received shows 10000, and due 10000 with 6000
                    // received shows 4000.
                    if (should == null)
                    {
                        should = 0;
                    }
                    if (accept == null)
                    {
                        accept = 0;
                    }
                    this.TOOWEMoney.Text = (should - accept).ToString();
                }
            }
        }

        /// <summary>
        /// Loads the same record again by sBussionNo and copies only the user-editable values onto
        /// it. The three check boxes are stored as 1 or 0. infoLack is read through Text here,
        /// while Page_Load set it through Value.
        /// </summary>
        protected string save()
        {
            using (RenbeZoDataClassesDataContext db=new RenbeZoDataClassesDataContext())
            {
                var list = (from p in db.houseSale where p.businessNo == this.sBussionNo select p).ToList();
                list[0].contractState = this.contractState.Value.ToString();
                list[0].executeNote = this.executeNote.Text;
                list[0].infoLack = this.infoLack.Text;
                if (infoFlag.Checked)
                {
                    list[0].infoFlag = 1;
                }
                else
                {
                    list[0].infoFlag = 0;
                }
                if (PushMoneyFlag.Checked)
                {
                    list[0].PushMoneyFlag = 1;
                }
                else
                {
                    list[0].PushMoneyFlag = 0;
                }
                if (lendingFlag.Checked)
                {
                    list[0].lendingFlag = 1;
                }
                else
                {
                    list[0].lendingFlag = 0;
                }
                // Only the database submit is guarded. A failed write returns "f" and no changes
                // are kept. Success returns "t".
                try
                {
                    db.SubmitChanges();
                    return "t";
                }
                catch (Exception)
                {
                    return "f";
                }
            }
        }
        /// <summary>
        /// Only the parameter "0" triggers a save. Any other parameter leaves e.Result unset.
        /// </summary>
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            if (e.Parameter == "0")
            {
                e.Result =this.save();
            }
        }
    }
}
