/*
 * Creates or edits one house-sale booking, the house status it sets and the list of payments due.
 * Page_Load reads the house number, business number and business type from the query string and
 * the project from session on every request. On the first request it fills the drop-downs and then
 * either a new record or a stored houseSale row. Three DevExpress callbacks serve the client:
 * ASPxCallback1 turns a payment or discount mode into amounts, ASPxCallback2 totals discounts and
 * price, and ASPxCallback3 saves through savecl. savecl queues all its changes on one DataContext
 * and commits them in a single SubmitChanges.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DBUtility;
using AlriLinDB;
using AlriLin.Common;

namespace AlriLin.housesale.reserHouse
{
    public partial class apprHouseAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Page_Load fills these four values again on every request, postbacks and callbacks
        /// included, because each request gets a new page instance; savecl and the callbacks read
        /// them afterwards.
        /// </summary>
        private String sHouseNo; //房号
        private String sBussionType; //业务类型 预约新增/预约
        private String sBussionNo;//业务编号
        private String sProjectNo; //项目编号

        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The first load needs houseNO: its first seven characters select sales staff by unit
            // code, and the full value selects the house row in vi_houseDetail and, on save, in
            // buildingUnitDetail.
            sHouseNo = Request.QueryString["houseNO"];
            // On first load this picks the branch: the literal text "null" or an empty value means
            // a new record, and any other value, including a missing parameter (null), loads the
            // matching houseSale row.
            sBussionNo = Request.QueryString["bussionNo"];
            // "rgdj" is the only value tested in this page; it locks the contract number here and
            // makes savecl set house state "04" rather than "05".
            sBussionType = Request.QueryString["bussionType"];
            if (Session["projectNo"] != null)
            {
                sProjectNo = Session["projectNo"].ToString();
            }
            else
            {
                // With no project number in session, "001" is used; every project-scoped query and
                // formula call on this page reads sProjectNo.
                sProjectNo = "001";
            }

            //认购登记不允许修改合同编号
            if (sBussionType == "rgdj")
            {
                // ReadOnly is set on every request, not only the first, so the lock also holds
                // across postbacks and callbacks.
                contractNo.ReadOnly = true;
            }
            else
            {
                contractNo.ReadOnly = false;
            }

            // Binding and record loading run only on the first request; later postbacks and
            // callbacks work from the values the client posts back.
            if (!IsPostBack)
            {
                //初始化下拉选项
                using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                {
                    // Staff are matched on unitCode against the first seven characters of the
                    // house number; Substring throws when the house number is shorter than seven
                    // characters.
                    var q = from p in dc.empManage
                            where p.unitCode == sHouseNo.Substring(0, 7)
                            select p;
                    // Payment modes and discount modes are both limited to the current project.
                    var q1 = from p in dc.payMode
                             where p.projectNo == sProjectNo
                             select p;
                    var q2 = from p in dc.cheapMode
                             where p.projectNo == sProjectNo
                             select p;
                    // Each ToList call runs its query again; the single discount-mode query q2
                    // feeds all five discount combo boxes.
                    this.salePerson.DataSource = q.ToList();
                    this.salePerson.DataBind();
                    this.payMode1.DataSource = q1.ToList();
                    this.payMode1.DataBind();
                    this.motionCheap1.DataSource = q2.ToList();
                    this.motionCheap1.DataBind();
                    this.VIPCheap1.DataSource = q2.ToList();
                    this.VIPCheap1.DataBind();
                    this.otherCheap11.DataSource = q2.ToList();
                    this.otherCheap11.DataBind();
                    this.otherCheap21.DataSource = q2.ToList();
                    this.otherCheap21.DataBind();
                    this.otherCheap31.DataSource = q2.ToList();
                    this.otherCheap31.DataBind();
                }

                //判断是新增还是修改
                if (sBussionNo == "null" || sBussionNo == "")
                {
                    //创建预约编号
                    this.businessNo.Text = DbHelperSQL.Query("exec pro_createBusinessNo 'houseSale'").Tables[0].Rows[0]["businessNo"].ToString();

                    //初始化房间信息
                    using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                    {
                        // New record: house data come from vi_houseDetail by full house number;
                        // [0] throws when no row matches, and each q.ToList() below runs the query
                        // once more.
                        var q = from p in dc.vi_houseDetail
                                where p.houseNo == sHouseNo
                                select p;
                        this.houseNo.Text = q.ToList()[0].houseNo;
                        this.houseName.Text = q.ToList()[0].houseName;
                        this.roomCode.Text = q.ToList()[0].roomCode;
                        this.saleArea.Text = q.ToList()[0].saleArea.ToString();
                        this.salePrice.Text = q.ToList()[0].salePrice.ToString();
                        // The total is area times price, e.g. 88.5 × 10000 = 885000; ASPxCallback2
                        // and the formula helpers later read this value back from the text box.
                        this.saleTotal.Text = (q.ToList()[0].saleArea * q.ToList()[0].salePrice).ToString();

                        // A new record starts with all three dates at the current date and time.
                        this.signingDate.Value = DateTime.Now;
                        this.giveDate.Value = DateTime.Now;
                        this.apprDate.Value = DateTime.Now;

                        // For a new record this rebinds salePerson to every employee, with no unit
                        // filter, in place of the list bound above; the edit branch keeps the
                        // filtered list.
                        var q1 = from p in dc.empManage
                                 select p;
                        this.salePerson.DataSource = q1.ToList();
                        this.salePerson.DataBind();
                    }
                }
                else
                {
                    //初始化预约信息
                    using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                    {
                        // Edit: the houseSale row with this business number fills the form; [0]
                        // throws when no row exists.
                        var q = from p in dc.houseSale
                                where p.businessNo == sBussionNo
                                select p;
                        var obj = q.ToList()[0];
                        this.businessNo.Text = obj.businessNo;
                        this.contractNo.Text = obj.contractNo;
                        this.saleNo.Text = obj.saleNo;
                        this.houseNo.Text = obj.houseNo;
                        this.houseName.Text = obj.houseName;
                        this.roomCode.Text = obj.roomCode;
                        // Empty stored approval and signing dates fall back to now, while giveDate
                        // is copied as stored even when empty.
                        if (string.IsNullOrEmpty(obj.apprDate))
                        {
                            this.apprDate.Value = DateTime.Now;
                        }
                        else
                        {
                            this.apprDate.Text = obj.apprDate;
                        }
                        if (string.IsNullOrEmpty(obj.signingDate))
                        {
                            this.signingDate.Value = DateTime.Now;
                        }
                        else
                        {
                            this.signingDate.Text = obj.signingDate;
                        }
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
                        // The payment mode is restored by value, so savecl and ASPxCallback1 read
                        // the same mode code again.
                        this.payMode1.Value = obj.payMode;
                        this.payCheap.Text = obj.payCheap.ToString();
                        this.motion.Text = obj.motion.ToString();
                        this.motionCheap.Text = obj.motionCheap.ToString();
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
                        // The stored salePerson is compared with empNO as text; on a match the
                        // employee name is shown, otherwise the combo stays blank.
                        var q1 = from p in dc.empManage
                                 where p.empNO.ToString() == obj.salePerson
                                 select p;
                        if (q1.Count() != 0)
                        {
                            this.salePerson.Text = q1.ToList()[0].empName;
                        }
                        this.orderReason.Text = obj.orderReason;
                        this.Note.Text = obj.Note;

                    }
                }
            }
        }

        /// <summary>
        /// 保存修改
        /// </summary>
        /// <returns></returns>
        protected String savecl()
        {
            // Every change below is tracked by this one DataContext, so the booking row, the house
            // status and the payment items are all sent by the single SubmitChanges at the end.
            using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
            {
                // The business number on the form decides insert or update: when no houseSale row
                // has it, a new one is created.
                var q = (from p in dc.houseSale
                         where p.businessNo == this.businessNo.Text
                         select p).ToList();

                if (q.Count == 0)
                {

                    // The new row gets a fresh GUID key; dates pass through
                    // PageValidate.dateTimeToString and amounts through convertStrToDouble before
                    // storage.
                    houseSale obj = new houseSale();
                    obj.rowID = Guid.NewGuid();
                    obj.businessNo = this.businessNo.Text;
                    obj.contractNo = this.contractNo.Text;
                    obj.saleNo = this.saleNo.Text;
                    obj.houseNo = this.houseNo.Text;
                    obj.houseName = this.houseName.Text;
                    obj.roomCode = this.roomCode.Text;
                    obj.apprDate = PageValidate.dateTimeToString(this.apprDate.Text);
                    obj.signingDate = PageValidate.dateTimeToString(this.signingDate.Text);
                    obj.giveDate = PageValidate.dateTimeToString(this.giveDate.Text);
                    obj.saleArea = PageValidate.convertStrToDouble(this.saleArea.Text);
                    obj.salePrice = PageValidate.convertStrToDouble(this.salePrice.Text);
                    obj.saleTotal = PageValidate.convertStrToDouble(this.saleTotal.Text);
                    obj.customerName = this.customerName.Text;
                    obj.cardID = this.cardID.Text;
                    obj.mobileTel = this.mobileTel.Text;
                    obj.workTel = this.workTel.Text;
                    obj.newsAddress = this.newsAddress.Text;
                    obj.VIPCardNo = this.VIPCardNo.Text;
                    obj.moneyRoll = PageValidate.convertStrToDouble(this.moneyRoll.Text);
                    obj.motion = PageValidate.convertStrToDouble(this.motion.Text);
                    obj.motionCheap = PageValidate.convertStrToDouble(this.motionCheap.Text);
                    obj.payMode = this.payMode1.Value.ToString();
                    obj.payCheap = PageValidate.convertStrToDouble(this.payCheap.Text);
                    obj.VIPCheap = PageValidate.convertStrToDouble(this.VIPCheap.Text);
                    obj.returnRent = PageValidate.convertStrToDouble(this.returnRent.Text);
                    obj.returnMonth = PageValidate.convertStrToDouble(this.returnMonth.Text);
                    obj.returnMoney = PageValidate.convertStrToDouble(this.returnMoney.Text);
                    obj.otherCheap1 = PageValidate.convertStrToDouble(this.otherCheap1.Text);
                    obj.otherCheap2 = PageValidate.convertStrToDouble(this.otherCheap2.Text);
                    obj.otherCheap3 = PageValidate.convertStrToDouble(this.otherCheap3.Text);
                    obj.cheapTotal = PageValidate.convertStrToDouble(this.cheapTotal.Text);
                    obj.ohterMoney = PageValidate.convertStrToDouble(this.ohterMoney.Text);
                    obj.endAdjust = PageValidate.convertStrToDouble(this.endAdjust.Text);
                    obj.totalMoney = PageValidate.convertStrToDouble(this.totalMoney.Text);
                    obj.depositMoney = PageValidate.convertStrToDouble(this.depositMoney.Text);
                    obj.oneMoney = PageValidate.convertStrToDouble(this.oneMoney.Text);
                    obj.twoMoney = PageValidate.convertStrToDouble(this.twoMoney.Text);
                    obj.threeMoney = PageValidate.convertStrToDouble(this.threeMoney.Text);
                    obj.publicMoney = PageValidate.convertStrToDouble(this.publicMoney.Text);
                    obj.loansMoney = PageValidate.convertStrToDouble(this.loansMoney.Text);
                    // salePerson is stored as the combo's Value, which Page_Load later compares
                    // with empNO when reloading the record.
                    obj.salePerson = this.salePerson.Value.ToString();
                    obj.orderReason = this.orderReason.Text;
                    // regPerson is stored empty and regDate set to now only on insert; the update
                    // branch leaves both as stored.
                    obj.regPerson = "";
                    obj.regDate = DateTime.Now;
                    obj.Note = this.Note.Text;
                    // The house row is found by sHouseNo from the query string, not by the houseNo
                    // text box.
                    var q1 = from p in dc.buildingUnitDetail
                             where p.houseNo == sHouseNo
                             select p;
                    //更新房态
                    if (sBussionType == "rgdj")
                    {
                        // Each ToList() reruns the query, but the DataContext returns the same
                        // tracked entity for the same key, so all three assignments land on one
                        // object and are saved together. "rgdj" gives state "04" and any other
                        // type "05"; [0] throws if the house row is missing.
                        q1.ToList()[0].houseState = "04";
                        q1.ToList()[0].businessFlag = 0;
                        q1.ToList()[0].businessNo = this.businessNo.Text.Trim();
                    }
                    else
                    {
                        q1.ToList()[0].houseState = "05";
                        q1.ToList()[0].businessFlag = 0;
                        q1.ToList()[0].businessNo = this.businessNo.Text.Trim();
                    }
                    // InsertOnSubmit only queues the row; nothing reaches the database before
                    // SubmitChanges.
                    dc.houseSale.InsertOnSubmit(obj);
                }
                else
                {
                    // Update applies the same field mapping as the insert, but rowID, regPerson
                    // and regDate keep their stored values.
                    q[0].businessNo = this.businessNo.Text;
                    q[0].contractNo = this.contractNo.Text;
                    q[0].saleNo = this.saleNo.Text;
                    q[0].houseNo = this.houseNo.Text;
                    q[0].houseName = this.houseName.Text;
                    q[0].roomCode = this.roomCode.Text;
                    q[0].apprDate = PageValidate.dateTimeToString(this.apprDate.Text);
                    q[0].signingDate = PageValidate.dateTimeToString(this.signingDate.Text);
                    q[0].giveDate = PageValidate.dateTimeToString(this.giveDate.Text);
                    q[0].saleArea = PageValidate.convertStrToDouble(this.saleArea.Text);
                    q[0].salePrice = PageValidate.convertStrToDouble(this.salePrice.Text);
                    q[0].saleTotal = PageValidate.convertStrToDouble(this.saleTotal.Text);
                    q[0].customerName = this.customerName.Text;
                    q[0].cardID = this.cardID.Text;
                    q[0].mobileTel = this.mobileTel.Text;
                    q[0].workTel = this.workTel.Text;
                    q[0].newsAddress = this.newsAddress.Text;
                    q[0].VIPCardNo = this.VIPCardNo.Text;
                    q[0].moneyRoll = PageValidate.convertStrToDouble(this.moneyRoll.Text);
                    q[0].motion = PageValidate.convertStrToDouble(this.motion.Text);
                    q[0].motionCheap = PageValidate.convertStrToDouble(this.motionCheap.Text);
                    q[0].payMode = this.payMode1.Value.ToString();
                    q[0].payCheap = PageValidate.convertStrToDouble(this.payCheap.Text);
                    q[0].VIPCheap = PageValidate.convertStrToDouble(this.VIPCheap.Text);
                    q[0].returnRent = PageValidate.convertStrToDouble(this.returnRent.Text);
                    q[0].returnMonth = PageValidate.convertStrToDouble(this.returnMonth.Text);
                    q[0].returnMoney = PageValidate.convertStrToDouble(this.returnMoney.Text);
                    q[0].otherCheap1 = PageValidate.convertStrToDouble(this.otherCheap1.Text);
                    q[0].otherCheap2 = PageValidate.convertStrToDouble(this.otherCheap2.Text);
                    q[0].otherCheap3 = PageValidate.convertStrToDouble(this.otherCheap3.Text);
                    q[0].cheapTotal = PageValidate.convertStrToDouble(this.cheapTotal.Text);
                    q[0].ohterMoney = PageValidate.convertStrToDouble(this.ohterMoney.Text);
                    q[0].endAdjust = PageValidate.convertStrToDouble(this.endAdjust.Text);
                    q[0].totalMoney = PageValidate.convertStrToDouble(this.totalMoney.Text);
                    q[0].depositMoney = PageValidate.convertStrToDouble(this.depositMoney.Text);
                    q[0].oneMoney = PageValidate.convertStrToDouble(this.oneMoney.Text);
                    q[0].twoMoney = PageValidate.convertStrToDouble(this.twoMoney.Text);
                    q[0].threeMoney = PageValidate.convertStrToDouble(this.threeMoney.Text);
                    q[0].publicMoney = PageValidate.convertStrToDouble(this.publicMoney.Text);
                    q[0].loansMoney = PageValidate.convertStrToDouble(this.loansMoney.Text);
                    q[0].salePerson = this.salePerson.Value.ToString();
                    q[0].orderReason = this.orderReason.Text;
                    q[0].Note = this.Note.Text;
                    var q1 = from p in dc.buildingUnitDetail
                             where p.houseNo == sHouseNo
                             select p;
                    // On update the house state and flag are set again, but the house row's
                    // businessNo is left as stored.
                    if (sBussionType == "rgdj")
                    {
                        q1.ToList()[0].houseState = "04";
                        q1.ToList()[0].businessFlag = 0;
                    }
                    else
                    {
                        q1.ToList()[0].houseState = "05";
                        q1.ToList()[0].businessFlag = 0;
                    }
                }

                // The payment-mode formula supplies the due dates used below: slot 2 for the
                // deposit, slots 4, 6 and 8 for the three instalments. The amounts saved come from
                // the form's text boxes, not from this result.
                String[] strCompu = payModeCompu(this.payMode1.Value.ToString());

                //保存收款条目
                var r = from p in dc.houseGatheringItems
                        where p.businessNo == this.businessNo.Text.Trim() && p.itemNo != "0101"
                        select p;
                // Every stored payment item of this business except "0101" is queued for deletion
                // and rebuilt from the form, so saving again does not duplicate items. "0101"
                // survives and is the amount ASPxCallback1 subtracts from the deposit.
                dc.houseGatheringItems.DeleteAllOnSubmit(r);
                // An item is added only when its amount parses to non-zero; a zero or blank amount
                // produces no item.
                if (PageValidate.convertStrToDouble(this.depositMoney.Text) != 0)
                {
                    houseGatheringItems houseItem0 = new houseGatheringItems();
                    houseItem0.rowID = Guid.NewGuid();
                    houseItem0.businessNo = this.businessNo.Text.Trim();
                    houseItem0.houseNo = this.houseNo.Text.Trim();
                    houseItem0.houseName = this.houseName.Text.Trim();
                    houseItem0.itemNo = "0102";
                    houseItem0.itemsName = "订金";
                    houseItem0.shouldMoney = PageValidate.convertStrToDouble(this.depositMoney.Text);
                    houseItem0.shouldDate = strCompu[2];
                    dc.houseGatheringItems.InsertOnSubmit(houseItem0);
                }
                if (PageValidate.convertStrToDouble(this.oneMoney.Text) != 0)
                {
                    houseGatheringItems houseItem01 = new houseGatheringItems();
                    houseItem01.rowID = Guid.NewGuid();
                    houseItem01.businessNo = this.businessNo.Text.Trim();
                    houseItem01.houseNo = this.houseNo.Text.Trim();
                    houseItem01.houseName = this.houseName.Text.Trim();
                    houseItem01.itemNo = "0103";
                    houseItem01.itemsName = "首付";
                    houseItem01.shouldMoney = PageValidate.convertStrToDouble(this.oneMoney.Text);
                    houseItem01.shouldDate = strCompu[4];
                    dc.houseGatheringItems.InsertOnSubmit(houseItem01);
                }
                if (PageValidate.convertStrToDouble(this.twoMoney.Text) != 0)
                {
                    houseGatheringItems houseItem02 = new houseGatheringItems();
                    houseItem02.rowID = Guid.NewGuid();
                    houseItem02.businessNo = this.businessNo.Text.Trim();
                    houseItem02.houseNo = this.houseNo.Text.Trim();
                    houseItem02.houseName = this.houseName.Text.Trim();
                    houseItem02.itemNo = "0104";
                    houseItem02.itemsName = "二期房款";
                    houseItem02.shouldMoney = PageValidate.convertStrToDouble(this.twoMoney.Text);
                    houseItem02.shouldDate = strCompu[6];
                    dc.houseGatheringItems.InsertOnSubmit(houseItem02);
                }
                if (PageValidate.convertStrToDouble(this.threeMoney.Text) != 0)
                {
                    houseGatheringItems houseItem03 = new houseGatheringItems();
                    houseItem03.rowID = Guid.NewGuid();
                    houseItem03.businessNo = this.businessNo.Text.Trim();
                    houseItem03.houseNo = this.houseNo.Text.Trim();
                    houseItem03.houseName = this.houseName.Text.Trim();
                    houseItem03.itemNo = "0105";
                    houseItem03.itemsName = "三期房款";
                    houseItem03.shouldMoney = PageValidate.convertStrToDouble(this.threeMoney.Text);
                    houseItem03.shouldDate = strCompu[8];
                    dc.houseGatheringItems.InsertOnSubmit(houseItem03);
                }
                if (PageValidate.convertStrToDouble(this.publicMoney.Text) != 0)
                {
                    houseGatheringItems houseItem04 = new houseGatheringItems();
                    houseItem04.rowID = Guid.NewGuid();
                    houseItem04.businessNo = this.businessNo.Text.Trim();
                    houseItem04.houseNo = this.houseNo.Text.Trim();
                    houseItem04.houseName = this.houseName.Text.Trim();
                    houseItem04.itemNo = "0302";
                    houseItem04.itemsName = "公积金贷款";
                    houseItem04.shouldMoney = PageValidate.convertStrToDouble(this.publicMoney.Text);
                    // The provident-fund and commercial loan items fall due on the signing date,
                    // not on a formula date.
                    houseItem04.shouldDate = PageValidate.dateTimeToString(this.signingDate.Text);
                    dc.houseGatheringItems.InsertOnSubmit(houseItem04);
                }
                if (PageValidate.convertStrToDouble(this.loansMoney.Text) != 0)
                {
                    houseGatheringItems houseItem05 = new houseGatheringItems();
                    houseItem05.rowID = Guid.NewGuid();
                    houseItem05.businessNo = this.businessNo.Text.Trim();
                    houseItem05.houseNo = this.houseNo.Text.Trim();
                    houseItem05.houseName = this.houseName.Text.Trim();
                    houseItem05.itemNo = "0301";
                    houseItem05.itemsName = "商业贷款";
                    houseItem05.shouldMoney = PageValidate.convertStrToDouble(this.loansMoney.Text);
                    houseItem05.shouldDate = PageValidate.dateTimeToString(this.signingDate.Text);
                    dc.houseGatheringItems.InsertOnSubmit(houseItem05);
                }

                //获取其它费用按揭方式
                var e = from p in dc.otherTaxDetail
                        where p.projectNo == sProjectNo && p.modeCode == this.payMode1.Value.ToString()
                        select p;
                // Each other-fee rule for this project and payment mode can add one item, with its
                // amount and due date from otherTaxCompu.
                if (e.Count() > 0)
                {
                    // e.Count() and e.ToList() run the query again on every pass of the loop.
                    for (int i = 0; i < e.Count(); i++)
                    {
                        String[] strOtherTaxNo = otherTaxCompu(e.ToList()[i].modeCode, e.ToList()[i].feeCode);
                        double dblOtherTax;
                        // Slot 0 of the fee result is the amount and slot 1 the due date; text
                        // that does not parse counts as 0 and, like a zero fee, adds no item.
                        bool isNum = double.TryParse(strOtherTaxNo[0], out dblOtherTax);
                        if (!isNum)
                        {
                            dblOtherTax = 0;
                        }
                        if (dblOtherTax != 0)
                        {
                            houseGatheringItems houseItem = new houseGatheringItems();
                            houseItem.rowID = Guid.NewGuid();
                            houseItem.businessNo = this.businessNo.Text.Trim();
                            houseItem.houseNo = this.houseNo.Text.Trim();
                            houseItem.houseName = this.houseName.Text.Trim();
                            // Fee items are numbered "02" plus the fee code, e.g. code "05" gives
                            // "0205", next to the "01xx" sale items and "03xx" loan items above.
                            houseItem.itemNo = "02" + e.ToList()[i].feeCode;
                            houseItem.itemsName = e.ToList()[i].feeName;
                            houseItem.shouldMoney = dblOtherTax;
                            houseItem.shouldDate = strOtherTaxNo[1];
                            dc.houseGatheringItems.InsertOnSubmit(houseItem);
                        }
                    }
                }
                // Only failures inside SubmitChanges turn into "f"; exceptions thrown earlier in
                // savecl propagate to the caller.
                try
                {
                    dc.SubmitChanges();
                    return "t";
                }
                catch (Exception)
                {
                    return "f";
                }
            }
        }

        /// <summary>
        /// 计算金额
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // The first character picks the calculation, and the two characters from index 2 carry
            // the mode code: for "A:03" the case is "A" and the code "03". A parameter shorter
            // than four characters makes Substring(2, 2) throw.
            String parameter1 = e.Parameter.Substring(0, 1);
            switch (parameter1)
            {
                case "A":
                    Double? dblDepositMoney = 0;
                    using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                    {
                        // Looks up the "0101" item already stored for the business in sBussionNo,
                        // which savecl never deletes; without one the subtracted amount stays 0.
                        var q = from p in dc.houseGatheringItems
                                where p.businessNo == this.sBussionNo && p.itemNo == "0101"
                                select p;
                        if (q.Count()!=0)
                        {
                            dblDepositMoney =  q.ToList()[0].shouldMoney;
                        }
                        // Runs the payment-mode formula on the current form values; slot 0 is sent
                        // back as cp_returnValue, slots 3, 5 and 7 as the instalments, 9 and 10 as
                        // the two loans.
                        String[] strResult = payModeCompu(e.Parameter.Substring(2, 2));
                        double dblReturnValue = Convert.ToDouble(strResult[1]);
                        // The deposit shown is formula slot 1 minus the stored "0101" amount, e.g.
                        // 50000 − 20000 = 30000.00.
                        double dblDepositMoney1 = Convert.ToDouble(dblReturnValue - dblDepositMoney);
                        String strDepositMoney1 = dblDepositMoney1.ToString("f2");
                        // The client gets these as cp_ properties; cp_result echoes the case
                        // letter so it knows which fields to fill.
                        ASPxCallback1.JSProperties["cp_result"] = "A";
                        ASPxCallback1.JSProperties["cp_returnValue"] = strResult[0];
                        ASPxCallback1.JSProperties["cp_depositMoney"] = Convert.ToDouble(strDepositMoney1).ToString("f2");
                        ASPxCallback1.JSProperties["cp_oneMoney"] = Convert.ToDouble(strResult[3]).ToString("f2");
                        ASPxCallback1.JSProperties["cp_twoMoney"] = Convert.ToDouble(strResult[5]).ToString("f2");
                        ASPxCallback1.JSProperties["cp_threeMoney"] = Convert.ToDouble(strResult[7]).ToString("f2");
                        ASPxCallback1.JSProperties["cp_publicMoney"] = Convert.ToDouble(strResult[9]).ToString("f2");
                        ASPxCallback1.JSProperties["cp_loansMoney"] = Convert.ToDouble(strResult[10]).ToString("f2");
                    }
                    break;
                // Cases B to F all send the mode code through cheapModeCompu and return its single
                // result with two decimals; only the cp_result letter differs, telling the client
                // which discount field to fill.
                case "B":
                    String strCheapModeCompu0 = cheapModeCompu(e.Parameter.Substring(2, 2));
                    ASPxCallback1.JSProperties["cp_result"] = "B";
                    ASPxCallback1.JSProperties["cp_returnValue"] = Convert.ToDouble(strCheapModeCompu0).ToString("f2");
                    break;

                case "C":
                    String strCheapModeCompu1 = cheapModeCompu(e.Parameter.Substring(2, 2));
                    ASPxCallback1.JSProperties["cp_result"] = "C";
                    ASPxCallback1.JSProperties["cp_returnValue"] = Convert.ToDouble(strCheapModeCompu1).ToString("f2");
                    break;
                case "D":
                    String strCheapModeCompu2 = cheapModeCompu(e.Parameter.Substring(2, 2));
                    ASPxCallback1.JSProperties["cp_result"] = "D";
                    ASPxCallback1.JSProperties["cp_returnValue"] = Convert.ToDouble(strCheapModeCompu2).ToString("f2");
                    break;
                case "E":
                    String strCheapModeCompu3 = cheapModeCompu(e.Parameter.Substring(2, 2));
                    ASPxCallback1.JSProperties["cp_result"] = "E";
                    ASPxCallback1.JSProperties["cp_returnValue"] = Convert.ToDouble(strCheapModeCompu3).ToString("f2");
                    break;
                case "F":
                    String strCheapModeCompu4 = cheapModeCompu(e.Parameter.Substring(2, 2));
                    ASPxCallback1.JSProperties["cp_result"] = "F";
                    ASPxCallback1.JSProperties["cp_returnValue"] = Convert.ToDouble(strCheapModeCompu4).ToString("f2");
                    break;
            }
        }


        /// <summary>
        /// 计算合计优惠、返租金额、合计金额
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Recomputes the summary from the posted text boxes, each parsed by
            // convertStrToDouble; results go only to cp_ properties and nothing is written back to
            // the controls.
            Double cheapTotal, returnMoney, totalMonry,
                   saleTotal, //总价
                   moneyRoll, //升值
                   motion,   //感性
                   motionCheap, payCheap, VIPCheap, otherCheap1, otherCheap2, otherCheap3, returnRent, returnMonth, //优惠
                   ohterMoney, endAdjust; //其他


            //房间总价
            saleTotal = PageValidate.convertStrToDouble(this.saleTotal.Text);
            //升值金额
            moneyRoll = PageValidate.convertStrToDouble(this.moneyRoll.Text);
            //感性降价
            motion = PageValidate.convertStrToDouble(this.motion.Text);
            //降价
            motionCheap = PageValidate.convertStrToDouble(this.motionCheap.Text);
            //一次性
            payCheap = PageValidate.convertStrToDouble(this.payCheap.Text);
            //VIP
            VIPCheap = PageValidate.convertStrToDouble(this.VIPCheap.Text);
            //其他优惠1
            otherCheap1 = PageValidate.convertStrToDouble(this.otherCheap1.Text);
            //其他优惠2
            otherCheap2 = PageValidate.convertStrToDouble(this.otherCheap2.Text);
            //其他优惠3
            otherCheap3 = PageValidate.convertStrToDouble(this.otherCheap3.Text);
            //返租
            returnRent = PageValidate.convertStrToDouble(this.returnRent.Text);
            //返租月份
            returnMonth = PageValidate.convertStrToDouble(this.returnMonth.Text);
            //其他费用
            ohterMoney = PageValidate.convertStrToDouble(this.ohterMoney.Text);
            //尾款调整
            endAdjust = PageValidate.convertStrToDouble(this.endAdjust.Text);

            //合计优惠
            cheapTotal = moneyRoll + payCheap + motionCheap + VIPCheap + otherCheap1 + otherCheap2 + otherCheap3;
            //返租金额
            returnMoney = returnRent * returnMonth;
            //合计金额
            totalMonry = saleTotal - motion - cheapTotal - returnMoney - endAdjust + ohterMoney;

            // Example: total 1000000, moneyRoll 10000, payCheap 20000, motion 5000, returnRent
            // 1000 for 12 months, endAdjust 3000, ohterMoney 2000 gives cheapTotal 30000,
            // returnMoney 12000 and total 1000000 − 5000 − 30000 − 12000 − 3000 + 2000 =
            // 952000.00. motion is subtracted on its own, outside cheapTotal, while moneyRoll
            // counts inside it.
            ASPxCallback2.JSProperties["cp_cheapTotal"] = cheapTotal.ToString("f2");
            ASPxCallback2.JSProperties["cp_returnMoney"] = returnMoney.ToString("f2");
            ASPxCallback2.JSProperties["cp_totalMoney"] = totalMonry.ToString("f2");
        }

        /// <summary>
        /// Save callback: the client receives savecl's "t" or "f" as the callback result.
        /// </summary>
        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            e.Result = savecl();
        }


        #region 计算方法
        /// <summary>
        /// 按揭方式计算 规则
        /// </summary>
        /// <param name="payMode"></param>
        /// <returns></returns>
        private String[] payModeCompu(String payMode)
        {
            // All 17 slots are filled before compFormula runs: 0 to 9 and 12 with price and
            // discount text, 10 the signing date, 11 the payment-mode code, 13 the project, 14 to
            // 16 return money, other fees and final adjustment.
            String[] formulaParams = new String[17];
            formulaParams[0] = this.saleTotal.Text;
            formulaParams[1] = this.salePrice.Text;
            formulaParams[2] = this.saleArea.Text;
            formulaParams[3] = this.moneyRoll.Text;
            formulaParams[4] = this.motion.Text;
            formulaParams[5] = this.motionCheap.Text;
            formulaParams[6] = this.payCheap.Text;
            formulaParams[7] = this.otherCheap1.Text;
            formulaParams[8] = this.otherCheap2.Text;
            formulaParams[9] = this.otherCheap3.Text;
            
            formulaParams[14] = this.returnMoney.Text;
            formulaParams[15] = this.ohterMoney.Text;
            formulaParams[16] = this.endAdjust.Text; 
            // An empty signing date becomes the current time, so the formula always gets a date.
            if (string.IsNullOrEmpty(this.signingDate.Text))
            {
                formulaParams[10] = DateTime.Now.ToString();
            }
            else
            {
                formulaParams[10] = this.signingDate.Text;
            }
            formulaParams[11] = payMode;
            formulaParams[12] = this.VIPCheap.Text;
            formulaParams[13] = sProjectNo;
            String[] strCompu = PageValidate.compFormula(formulaParams);
            return strCompu;
        }

        /// <summary>
        /// 优惠方式计算 规则
        /// </summary>
        /// <param name="cheapMode"></param>
        /// <returns></returns>
        private String cheapModeCompu(String cheapMode)
        {
            // Only slots 0 to 3 and 13 are set; the other slots are still null when the array
            // reaches cheapFormula.
            String[] formulaParams = new String[14];
            formulaParams[0] = this.saleTotal.Text;
            formulaParams[1] = this.salePrice.Text;
            formulaParams[2] = this.saleArea.Text;
            formulaParams[3] = cheapMode;
            formulaParams[13] = sProjectNo;
            String strCompu = PageValidate.cheapFormula(formulaParams);
            return strCompu;
        }

        /// <summary>
        /// 其它费用按揭方式计算 规则
        /// </summary>
        /// <param name="payMode"></param>
        /// <param name="feeCode"></param>
        /// <returns></returns>
        private String[] otherTaxCompu(String payMode,String feeCode)
        {
            // Slots 0 to 5 and 13 are set and the rest stay null; savecl reads the result's slot 0
            // as the fee amount and slot 1 as its due date.
            String[] formulaParams = new String[14];
            formulaParams[0] = this.saleTotal.Text;
            formulaParams[1] = this.salePrice.Text;
            formulaParams[2] = this.saleArea.Text;
            // Unlike payModeCompu, the signing date text is passed as it is, even when empty.
            formulaParams[3] = this.signingDate.Text;
            formulaParams[4] = payMode;
            formulaParams[5] = feeCode;
            formulaParams[13] = sProjectNo;
            String[] strTax = PageValidate.otherTaxFormula(formulaParams);
            return strTax;
        }

        #endregion

    }
}
