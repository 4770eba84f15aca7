/*
 * Edits an existing house sale: the sale is found by the bussionNo query string and the project is
 * taken from the session. The first load fills the pay-mode list and every form field from the
 * matching houseSale row. After that, DevExpress callbacks recompute the payment split
 * (ASPxCallback1) and the discount totals (ASPxCallback2) from the current form values, and
 * ASPxCallback3 runs save. save writes the form back, rebuilds the sale's receivable items, and
 * submits everything in one SubmitChanges. Page_Load sets sBussionNo and sProjectNo on every
 * request, including callbacks, and all the other methods rely on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlriLinDB;
using AlriLin.Common;

namespace AlriLin.housesale.reserHouse
{
    public partial class changeHouse : System.Web.UI.Page
    {
        string sHouseNo;
        /// <summary>
        /// Business number from the query string. It selects the houseSale row and its
        /// houseGatheringItems rows in Page_Load, save and ASPxCallback1.
        /// </summary>
        string sBussionNo;
        /// <summary>
        /// Project number that filters pay modes and fee details. payModeCompu and otherTaxCompu
        /// also pass it to the formula helpers.
        /// </summary>
        string sProjectNo;
        protected void Page_Load(object sender, EventArgs e)
        {
            sHouseNo = Request.QueryString["houseNO"];
            sBussionNo = Request.QueryString["bussionNo"];
            // When the session has no projectNo, the fixed value "001" is used, so the project
            // filters below always get a value.
            if (Session["projectNo"] != null)
            {
                sProjectNo = Session["projectNo"].ToString();
            }
            else
            {
                sProjectNo = "001";
            }
            // Fields are filled only on the first request. On postbacks and callbacks the controls
            // keep the posted values, so refilling them would overwrite the user's edits before
            // save or the callbacks read them.
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext pwdb = new RenbeZoDataClassesDataContext())
                {
                    // The pay-mode list is bound before the sale's payMode is assigned further
                    // down, so that value can select an existing item.
                    List<payMode> payModes = pwdb.payMode.Where(p => p.projectNo == sProjectNo).ToList<payMode>();
                    payMode1.DataSource = payModes;
                    payMode1.DataBind();

                    // Uses the first row with this business number. If no row matches, indexing
                    // [0] throws, so the page needs a valid bussionNo.
                    var obj = pwdb.houseSale.Where(p => p.businessNo == sBussionNo).ToList<houseSale>()[0];
                    businessNo.Text = obj.businessNo;
                    contractNo.Text = obj.contractNo;
                    houseNo.Text = obj.houseNo;
                    houseName.Text = obj.houseName;
                    // Dates are stored as strings and converted for the date editors. save
                    // converts them back with dateTimeToString.
                    signingDate.Value = AlriLin.Common.PageValidate.stringToDateTime(obj.signingDate);
                    giveDate.Value = AlriLin.Common.PageValidate.stringToDateTime(obj.giveDate);
                    saleArea.Text = obj.saleArea.ToString();
                    salePrice.Text = obj.salePrice.ToString();
                    saleTotal.Text = obj.saleTotal.ToString();
                    customerName.Text = obj.customerName;
                    cardID.Text = obj.cardID;
                    mobileTel.Text = obj.mobileTel;
                    workTel.Text = obj.workTel;
                    newsAddress.Text = obj.newsAddress;
                    VIPCardNo.Text = obj.VIPCardNo;
                    moneyRoll.Text = obj.moneyRoll.ToString();
                    payMode1.Value = obj.payMode;
                    payCheap.Text = obj.payCheap.ToString();
                    motion.Text = obj.motion.ToString();
                    motionCheap.Text = obj.motionCheap.ToString();
                    VIPCheap.Text = obj.VIPCheap.ToString();
                    returnRent.Text = obj.returnRent.ToString();
                    returnMonth.Text = obj.returnMonth.ToString();
                    returnMoney.Text = obj.returnMoney.ToString();
                    otherCheap1.Text = obj.otherCheap1.ToString();
                    otherCheap2.Text = obj.otherCheap2.ToString();
                    otherCheap3.Text = obj.otherCheap3.ToString();
                    cheapTotal.Text = obj.cheapTotal.ToString();
                    ohterMoney.Text = obj.ohterMoney.ToString();
                    endAdjust.Text = obj.endAdjust.ToString();
                    totalMoney.Text = obj.totalMoney.ToString();
                    depositMoney.Text = obj.depositMoney.ToString();
                    oneMoney.Text = obj.oneMoney.ToString();
                    twoMoney.Text = obj.twoMoney.ToString();
                    threeMoney.Text = obj.threeMoney.ToString();
                    publicMoney.Text = obj.publicMoney.ToString();
                    loansMoney.Text = obj.loansMoney.ToString();
                    // salePerson holds an employee number as text, so empNO is turned into a
                    // string to compare. If no employee matches, the field stays blank. save does
                    // not read this field back.
                    List<empManage> empManageList = pwdb.empManage.Where(p => p.empNO.ToString() == obj.salePerson).ToList<empManage>();
                    if (empManageList.Count != 0)
                    {
                        salePerson.Text = empManageList[0].empName;
                    }
                    orderReason.Text = obj.orderReason;
                    Note.Text = obj.Note;
                }
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        protected string save()
        {
            // Loads the sale again and copies every edited field onto it. It then deletes and
            // re-adds the receivable items, adds per-fee items for the selected pay mode, and
            // submits once, returning "t" on success or "f" on failure.
            using (RenbeZoDataClassesDataContext pwdb = new RenbeZoDataClassesDataContext())
            {
                List<houseSale> houseList = pwdb.houseSale.Where(p => p.businessNo == sBussionNo).ToList<houseSale>();
                // The key fields (business, contract and house number) are overwritten from the
                // form as well.
                houseList[0].businessNo = businessNo.Text;
                houseList[0].contractNo = contractNo.Text;
                houseList[0].houseNo = houseNo.Text;
                houseList[0].houseName = houseName.Text;
                // Reverses the string-to-date conversion done in Page_Load.
                houseList[0].signingDate = AlriLin.Common.PageValidate.dateTimeToString(signingDate.Text);
                houseList[0].giveDate = AlriLin.Common.PageValidate.dateTimeToString(giveDate.Text);
                houseList[0].saleArea = AlriLin.Common.PageValidate.convertStrToDouble(saleArea.Text);
                houseList[0].salePrice = AlriLin.Common.PageValidate.convertStrToDouble(salePrice.Text);
                houseList[0].saleTotal = AlriLin.Common.PageValidate.convertStrToDouble(saleTotal.Text);
                houseList[0].customerName = customerName.Text;
                houseList[0].cardID = cardID.Text;
                houseList[0].mobileTel = mobileTel.Text;
                houseList[0].workTel = workTel.Text;
                houseList[0].newsAddress = newsAddress.Text;
                houseList[0].VIPCardNo = VIPCardNo.Text;
                houseList[0].moneyRoll = AlriLin.Common.PageValidate.convertStrToDouble(moneyRoll.Text);
                houseList[0].motion = AlriLin.Common.PageValidate.convertStrToDouble(motion.Text);
                houseList[0].motionCheap = AlriLin.Common.PageValidate.convertStrToDouble(motionCheap.Text);
                // Value.ToString() is called on the combo value, so a pay mode must be selected
                // when saving.
                houseList[0].payMode = payMode1.Value.ToString();
                houseList[0].payCheap = AlriLin.Common.PageValidate.convertStrToDouble(payCheap.Text);
                houseList[0].VIPCheap = AlriLin.Common.PageValidate.convertStrToDouble(VIPCheap.Text);
                houseList[0].returnRent = AlriLin.Common.PageValidate.convertStrToDouble(returnRent.Text);
                houseList[0].returnMonth = AlriLin.Common.PageValidate.convertStrToDouble(returnMonth.Text);
                houseList[0].returnMoney = AlriLin.Common.PageValidate.convertStrToDouble(returnMoney.Text);
                houseList[0].otherCheap1 = AlriLin.Common.PageValidate.convertStrToDouble(otherCheap1.Text);
                houseList[0].otherCheap2 = AlriLin.Common.PageValidate.convertStrToDouble(otherCheap2.Text);
                houseList[0].otherCheap3 = AlriLin.Common.PageValidate.convertStrToDouble(otherCheap3.Text);
                houseList[0].cheapTotal = AlriLin.Common.PageValidate.convertStrToDouble(cheapTotal.Text);
                houseList[0].ohterMoney = AlriLin.Common.PageValidate.convertStrToDouble(ohterMoney.Text);
                houseList[0].endAdjust = AlriLin.Common.PageValidate.convertStrToDouble(endAdjust.Text);
                houseList[0].totalMoney = AlriLin.Common.PageValidate.convertStrToDouble(totalMoney.Text);
                houseList[0].depositMoney = AlriLin.Common.PageValidate.convertStrToDouble(depositMoney.Text);
                houseList[0].oneMoney = AlriLin.Common.PageValidate.convertStrToDouble(oneMoney.Text);
                houseList[0].twoMoney = AlriLin.Common.PageValidate.convertStrToDouble(twoMoney.Text);
                houseList[0].threeMoney = AlriLin.Common.PageValidate.convertStrToDouble(threeMoney.Text);
                houseList[0].publicMoney = AlriLin.Common.PageValidate.convertStrToDouble(publicMoney.Text);
                houseList[0].loansMoney = AlriLin.Common.PageValidate.convertStrToDouble(loansMoney.Text);
                houseList[0].orderReason = orderReason.Text;
                houseList[0].Note = Note.Text;

                // Runs the same formula that ASPxCallback1 reads amounts from. Here only the due
                // dates at slots 2, 4, 6 and 8 are used, for deposit, first, second and third
                // payments.
                string[] houseGathers = payModeCompu(payMode1.Value.ToString());

                // Every item of this sale except "0101" is queued for deletion and rebuilt below.
                // "0101" stays because ASPxCallback1 subtracts its amount. Deletes and inserts run
                // only at SubmitChanges, which LINQ to SQL applies in one transaction, so a failed
                // submit leaves the old items in place.
                List<houseGatheringItems> houseGathers2 = pwdb.houseGatheringItems.Where(p => p.businessNo == sBussionNo && p.itemNo != "0101").ToList<houseGatheringItems>();
                pwdb.houseGatheringItems.DeleteAllOnSubmit(houseGathers2);

                // Each money field creates an item only when it is nonzero. For example, a deposit
                // of "0" produces no "0102" row.
                if (AlriLin.Common.PageValidate.convertStrToDouble(depositMoney.Text) != 0)
                {
                    houseGatheringItems hGathers1 = new houseGatheringItems();
                    hGathers1.rowID = Guid.NewGuid();
                    hGathers1.businessNo = businessNo.Text.Trim();
                    hGathers1.houseNo = houseNo.Text.Trim();
                    hGathers1.houseName = houseName.Text.Trim();
                    hGathers1.itemNo = "0102";
                    hGathers1.itemsName = "订金";
                    hGathers1.shouldMoney = AlriLin.Common.PageValidate.convertStrToDouble(depositMoney.Text);
                    hGathers1.shouldDate = houseGathers[2];
                    pwdb.houseGatheringItems.InsertOnSubmit(hGathers1);
                }

                if (AlriLin.Common.PageValidate.convertStrToDouble(oneMoney.Text) != 0)
                {
                    houseGatheringItems hGathers2 = new houseGatheringItems();
                    hGathers2.rowID = Guid.NewGuid();
                    hGathers2.businessNo = businessNo.Text.Trim();
                    hGathers2.houseNo = houseNo.Text.Trim();
                    hGathers2.houseName = houseName.Text.Trim();
                    hGathers2.itemNo = "0103";
                    hGathers2.itemsName = "首付";
                    hGathers2.shouldMoney = AlriLin.Common.PageValidate.convertStrToDouble(oneMoney.Text);
                    hGathers2.shouldDate = houseGathers[4];
                    pwdb.houseGatheringItems.InsertOnSubmit(hGathers2);
                }

                if (AlriLin.Common.PageValidate.convertStrToDouble(twoMoney.Text) != 0)
                {
                    houseGatheringItems hGathers3 = new houseGatheringItems();
                    hGathers3.rowID = Guid.NewGuid();
                    hGathers3.businessNo = businessNo.Text.Trim();
                    hGathers3.houseNo = houseNo.Text.Trim();
                    hGathers3.houseName = houseName.Text.Trim();
                    hGathers3.itemNo = "0104";
                    hGathers3.itemsName = "二期房款";
                    hGathers3.shouldMoney = AlriLin.Common.PageValidate.convertStrToDouble(twoMoney.Text);
                    hGathers3.shouldDate = houseGathers[6];
                    pwdb.houseGatheringItems.InsertOnSubmit(hGathers3);
                }

                if (AlriLin.Common.PageValidate.convertStrToDouble(threeMoney.Text) != 0)
                {
                    houseGatheringItems hGathers4 = new houseGatheringItems();
                    hGathers4.rowID = Guid.NewGuid();
                    hGathers4.businessNo = businessNo.Text.Trim();
                    hGathers4.houseNo = houseNo.Text.Trim();
                    hGathers4.houseName = houseName.Text.Trim();
                    hGathers4.itemNo = "0105";
                    hGathers4.itemsName = "三期房款";
                    hGathers4.shouldMoney = AlriLin.Common.PageValidate.convertStrToDouble(threeMoney.Text);
                    hGathers4.shouldDate = houseGathers[8];
                    pwdb.houseGatheringItems.InsertOnSubmit(hGathers4);
                }

                // The two loan items have no slot in the formula schedule, so their due date is
                // the signing date.
                if (AlriLin.Common.PageValidate.convertStrToDouble(publicMoney.Text) != 0)
                {
                    houseGatheringItems hGathers5 = new houseGatheringItems();
                    hGathers5.rowID = Guid.NewGuid();
                    hGathers5.businessNo = businessNo.Text.Trim();
                    hGathers5.houseNo = houseNo.Text.Trim();
                    hGathers5.houseName = houseName.Text.Trim();
                    hGathers5.itemNo = "0302";
                    hGathers5.itemsName = "公积金贷款";
                    hGathers5.shouldMoney = AlriLin.Common.PageValidate.convertStrToDouble(publicMoney.Text);
                    hGathers5.shouldDate = AlriLin.Common.PageValidate.dateTimeToString(signingDate.Text);
                    pwdb.houseGatheringItems.InsertOnSubmit(hGathers5);
                }

                if (AlriLin.Common.PageValidate.convertStrToDouble(loansMoney.Text) != 0)
                {
                    houseGatheringItems hGathers6 = new houseGatheringItems();
                    hGathers6.rowID = Guid.NewGuid();
                    hGathers6.businessNo = businessNo.Text.Trim();
                    hGathers6.houseNo = houseNo.Text.Trim();
                    hGathers6.houseName = houseName.Text.Trim();
                    hGathers6.itemNo = "0301";
                    hGathers6.itemsName = "商业贷款";
                    hGathers6.shouldMoney = AlriLin.Common.PageValidate.convertStrToDouble(loansMoney.Text);
                    hGathers6.shouldDate = AlriLin.Common.PageValidate.dateTimeToString(signingDate.Text);
                    pwdb.houseGatheringItems.InsertOnSubmit(hGathers6);
                }

                // Loads the fee definitions for this project and the chosen pay mode. Each one
                // becomes at most one receivable item.
                List<otherTaxDetail> otherDetails = pwdb.otherTaxDetail.Where(p => p.projectNo == sProjectNo && p.modeCode == payMode1.Value.ToString()).ToList<otherTaxDetail>();
                if (otherDetails.Count > 0)
                {
                    for (int i = 0; i < otherDetails.Count; i++)
                    {
                        // otherTaxCompu returns the amount text in [0] and the due date in [1].
                        string[] otherFormula = otherTaxCompu(otherDetails[i].modeCode, otherDetails[i].feeCode);
                        double money;
                        // If the amount does not parse, it counts as 0, and zero-amount fees are
                        // skipped just like the fixed items above.
                        bool result = double.TryParse(otherFormula[0], out money);
                        if (!result)
                        {
                            money = 0;
                        }
                        if (money != 0)
                        {
                            houseGatheringItems hGathers7 = new houseGatheringItems();
                            hGathers7.rowID = Guid.NewGuid();
                            hGathers7.businessNo = businessNo.Text.Trim();
                            hGathers7.houseNo = houseNo.Text.Trim();
                            hGathers7.houseName = houseName.Text.Trim();
                            // The item number is "02" followed by the fee code, so fee code "05"
                            // gives "0205".
                            hGathers7.itemNo = "02" + otherDetails[i].feeCode;
                            hGathers7.itemsName = otherDetails[i].feeName;
                            hGathers7.shouldMoney = money;
                            hGathers7.shouldDate = otherFormula[1];
                            pwdb.houseGatheringItems.InsertOnSubmit(hGathers7);
                        }
                    }
                }
                // Only SubmitChanges is inside the try. Any exception there becomes "f", while
                // earlier failures, such as no matching sale row, still propagate.
                try
                {
                    pwdb.SubmitChanges();
                    return "t";
                }
                catch (Exception)
                {
                    return "f";
                }
            }
        }
        /// <summary>
        /// 调整按揭
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // The parameter's first character is the operation. Only "A" is handled, and any other
            // value returns no properties. For "A", character 1 is skipped and characters 2-3 are
            // the pay-mode code, so the parameter must be at least four characters long.
            string operateType = e.Parameter.Substring(0, 1);
            switch (operateType)
            {
                case "A":
                    // Stays 0 when the sale has no "0101" item.
                    double? deposit = 0;
                    using (RenbeZoDataClassesDataContext pwdb = new RenbeZoDataClassesDataContext())
                    {
                        // The "0101" item is the one save never deletes, so its amount counts as
                        // already collected.
                        List<houseGatheringItems> houseList = pwdb.houseGatheringItems.Where(p => p.businessNo == sBussionNo&&p.itemNo=="0101").ToList<houseGatheringItems>();
                        if (houseList.Count != 0)
                        {
                            deposit = houseList[0].shouldMoney;
                        }
                    }
                    string[] formula = payModeCompu(e.Parameter.Substring(2, 2));
                    // The amount at slot 1, minus the recorded "0101" amount, becomes the deposit
                    // shown to the user. For example, 50000 minus 10000 gives "40000.00".
                    double oneMoney = Convert.ToDouble(formula[1]);
                    oneMoney = Convert.ToDouble(oneMoney - deposit);
                    // Formatting with "f2" and parsing back rounds the value to two decimals
                    // before it is sent.
                    string depositMoney = oneMoney.ToString("f2");
                    // DevExpress passes JSProperties to the client callback only when their names
                    // start with "cp". The client reads these values by name.
                    ASPxCallback1.JSProperties["cp_result"] = "A";
                    ASPxCallback1.JSProperties["cp_returnValue"] = formula[0];
                    ASPxCallback1.JSProperties["cp_depositMoney"] = Convert.ToDouble(depositMoney).ToString("f2"); 
                    //订金、首付、二期房款、三期房款、尾数
                    ASPxCallback1.JSProperties["cp_oneMoney"] = Convert.ToDouble(formula[3]).ToString("f2");
                    ASPxCallback1.JSProperties["cp_twoMoney"] = Convert.ToDouble(formula[5]).ToString("f2");
                    ASPxCallback1.JSProperties["cp_threeMoney"] = Convert.ToDouble(formula[7]).ToString("f2");
                    // Slots 9 and 10 hold the housing-fund and commercial loan amounts, which save
                    // stores as items "0302" and "0301".
                    ASPxCallback1.JSProperties["cp_publicMoney"] = Convert.ToDouble(formula[9]).ToString("f2");
                    ASPxCallback1.JSProperties["cp_loansMoney"] = Convert.ToDouble(formula[10]).ToString("f2");

                    break;
            }
        }
        /// <summary>
        /// 抵扣合计
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Reads the values posted with the callback, so the totals reflect unsaved edits.
            double moneyRolls = PageValidate.convertStrToDouble(moneyRoll.Text);
            double payCheaps = PageValidate.convertStrToDouble(payCheap.Text);
            double motions = PageValidate.convertStrToDouble(motion.Text);
            double motionCheaps = PageValidate.convertStrToDouble(motionCheap.Text);
            double VIPCheaps = PageValidate.convertStrToDouble(VIPCheap.Text);
            double otherCheap1s = PageValidate.convertStrToDouble(otherCheap1.Text);
            double otherCheap2s = PageValidate.convertStrToDouble(otherCheap2.Text);
            double otherCheap3s = PageValidate.convertStrToDouble(otherCheap3.Text);
            double returnRents = PageValidate.convertStrToDouble(returnRent.Text);
            double returnMonths = PageValidate.convertStrToDouble(returnMonth.Text);
            double returnMoneys;
            double saleTotals = PageValidate.convertStrToDouble(saleTotal.Text);
            double totalMoneys;
            double ohterMoneys = PageValidate.convertStrToDouble(ohterMoney.Text);
            double endAdjusts = PageValidate.convertStrToDouble(endAdjust.Text);

            // Sums the seven discounts. motion is kept out of this total because it is subtracted
            // separately below.
            double cheapTotales = moneyRolls + payCheaps + motionCheaps + VIPCheaps + otherCheap1s + otherCheap2s + otherCheap3s;
            // Rent return is the monthly amount times the number of months, for example 1500 × 12
            // = 18000.
            returnMoneys = returnRents * returnMonths;
            // For example, 1000000 − 20000 (motion) − 30000 (discounts) − 18000 (return) − 2000
            // (adjustment) + 5000 (other) = 935000.
            totalMoneys = saleTotals - motions - cheapTotales - returnMoneys - endAdjusts + ohterMoneys;

            // The results are only sent back as callback properties. The server controls are not
            // changed here.
            ASPxCallback2.JSProperties["cp_cheapTotal"] = cheapTotales.ToString("f2");
            ASPxCallback2.JSProperties["cp_returnMoney"] = returnMoneys.ToString("f2");
            ASPxCallback2.JSProperties["cp_totalMoney"] = totalMoneys.ToString("f2");
        }
        /// <summary>
        /// 计算付款方式涉及费用
        /// </summary>
        /// <param name="payMode"></param>
        /// <returns></returns>
        private string[] payModeCompu(string payMode)
        {
            // compFormula receives the form values in fixed positions, so the slot order must not
            // change. returnMoney is passed as currently shown, not recomputed from rent and
            // months.
            string[] str = new string[17];
            str[0] = saleTotal.Text;
            str[1] = salePrice.Text;
            str[2] = saleArea.Text;
            str[3] = moneyRoll.Text;
            str[4] = motion.Text;
            str[5] = motionCheap.Text;
            str[6] = payCheap.Text;
            str[7] = otherCheap1.Text;
            str[8] = otherCheap2.Text;
            str[9] = otherCheap3.Text;
            str[10] = signingDate.Text;
            str[11] = payMode;
            str[12] = VIPCheap.Text;
            str[13] = sProjectNo;
            str[14] = returnMoney.Text;
            str[15] = ohterMoney.Text;
            str[16] = endAdjust.Text;
            // Result slots used by callers: 0 goes to cp_returnValue, 1 is the base for the
            // deposit, 3/5/7 are payment amounts, 2/4/6/8 are their due dates, and 9/10 are loan
            // amounts.
            string[] results = PageValidate.compFormula(str);
            return results;
        }
        /// <summary>
        /// 计算其他税费
        /// </summary>
        private string[] otherTaxCompu(string payMode, string feeCode)
        {
            // Only slots 0-5 and 13 are filled, and slots 6-12 stay null. The project number sits
            // at slot 13, the same position payModeCompu uses.
            string[] str = new string[14];
            str[0] = saleTotal.Text;
            str[1] = salePrice.Text;
            str[2] = saleArea.Text;
            str[3] = signingDate.Text;
            str[4] = payMode;
            str[5] = feeCode;
            str[13] = sProjectNo;
            // save reads the amount text from slot 0 and the due date from slot 1.
            string[] results = PageValidate.otherTaxFormula(str);
            return results;
        }
        /// <summary>
        /// 更换房屋保存
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Returns save's "t" or "f" to the client as the callback result.
            e.Result = save();
        }
        protected void depositMoney_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
