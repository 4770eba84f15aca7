/*
 * Shows a read-only detail view of one house and, when a business number is given, its sale
 * record. On the first request Page_Load reads the house and business numbers from the query
 * string and the project number from session, then copies the house row into the page's controls.
 * If a sale row matches, it fills the sale, customer, discount, contract and status fields. Pay
 * mode, salesperson and contract state are stored as codes, so each one takes a separate lookup to
 * get its display name. Postbacks do no loading at all.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AlriLinDB;
using System.Linq;

namespace AlriLin.housesale.reserHouse
{
    public partial class detailHouse : System.Web.UI.Page
    {
        private Common.PageValidate pageValidate = new Common.PageValidate();
        private string sHouseNo;
        private string sBussionNo;
        private string sProjectNo;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both keys come straight from the query string, so either can be null when the
            // parameter is absent.
            sHouseNo = Request.QueryString["houseNO"];
            sBussionNo = Request.QueryString["bussionNo"];
            if (Session["projectNo"] != null)
            {
                sProjectNo = Session["projectNo"].ToString();
            }
            else
            {
                // The fixed project code is the fallback when the session has no project. The
                // project number is only used to scope the pay-mode lookup further down.
                sProjectNo = "001";
            }

            // All loading happens only on the initial GET, so a postback runs none of the queries
            // below.
            if (!IsPostBack)
            {
                // The data context is disposed when this block ends, so every lookup must finish
                // inside it.
                using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                {
                    //房屋基本信息
                    List<houseDetail> lhouseDetail = dc.houseDetail.Where(p => p.houseNo == sHouseNo).ToList();
                    // If no house matches, the method returns before touching any control. The
                    // page then shows empty fields, and no sale data is loaded even if a business
                    // number was passed.
                    if (lhouseDetail.Count == 0)
                    {
                        return;
                    }
                    houseDetail housedetail = dc.houseDetail.Where(p => p.houseNo == sHouseNo).ToList()[0];
                    if (housedetail != null)
                    {
                        houseNo.Text = housedetail.houseNo;
                        houseName.Text = housedetail.houseName;
                        roomCode.Text = housedetail.roomCode;
                        layerNum.Text = housedetail.layerNum;
                        buildArea.Text=housedetail.buildArea.ToString();
                        estBuildArea.Text = housedetail.estBuildArea.ToString();
                        estSetArea.Text = housedetail.estSetArea.ToString();
                        estSaleArea.Text = housedetail.estSaleArea.ToString();
                        saleArea.Text = housedetail.saleArea.ToString();
                        publicArea.Text = housedetail.publicArea.ToString();
                        balconyArea.Text = housedetail.balconyArea.ToString();
                        // The orientation is set through Value rather than Text, because this
                        // control is not a label like the others.
                        toward.Value = housedetail.toward;
                        layerHight.Text = housedetail.layerHight.ToString();
                        Note.Text = housedetail.Note;
                        regPerson.Text = housedetail.regPerson;
                        regDate.Text = housedetail.regDate.ToString();
                    }
                    //销售表的信息
                    if (sBussionNo =="null" || sBussionNo == "")
                    {
                        return;
                    }
                    // FirstOrDefault gives null when no sale has this business number, and then
                    // none of the sale fields are filled.
                    houseSale obj = dc.houseSale.Where(p => p.businessNo == sBussionNo).ToList().FirstOrDefault();
                    if (obj != null)
                    {
                        //房屋基本信息
                        businessNo.Text = obj.businessNo;
                        orderNo.Text = obj.orderNo;
                        saleNo.Text = obj.saleNo;
                        dueDate.Text = obj.dueDate;
                        // Only the value 1 gives the first label; any other value shows the
                        // second. The same 1-or-else rule is used for the three flags at the end.
                        if (obj.dueSaleFlag == 1)
                        {
                            dueSaleFlag.Text = "到期可售";
                        }
                        else
                        {
                            dueSaleFlag.Text = "到期不可售";
                        }
                        contractNo.Text = obj.contractNo;
                        signingDate.Text = obj.signingDate;
                        giveDate.Text = obj.giveDate;

                        
                        //最新成交价
                        saleArea.Text = obj.saleArea.ToString();
                        saleArea1.Text = obj.saleArea.ToString();
                        salePrice.Text = obj.salePrice.ToString();
                        saleTotal.Text = obj.saleTotal.ToString();

                        //客户基本信息
                        customerName.Text = obj.customerName;
                        cardID.Text = obj.cardID;
                        mobileTel.Text = obj.mobileTel;
                        workTel.Text = obj.workTel;
                        newsAddress.Text = obj.newsAddress;
                        VIPCardNo.Text = obj.VIPCardNo;
                        moneyRoll.Text = obj.moneyRoll.ToString();
                        if (obj.payMode != null)
                        {
                            // The same mode code can belong to several projects, so the lookup
                            // also filters on the current project. If nothing matches, the
                            // pay-mode label stays empty.
                            payMode pm = dc.payMode.Where(p => p.modeCode == obj.payMode && p.projectNo == sProjectNo).FirstOrDefault();
                            if (pm != null) payMode.Text = pm.modeName;
                        }

                        //付款优惠信息
                        payCheap.Text =obj.payCheap.ToString();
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

                        //合同信息
                        depositMoney.Text = obj.depositMoney.ToString();
                        oneMoney.Text = obj.oneMoney.ToString();
                        twoMoney.Text = obj.twoMoney.ToString();
                        threeMoney.Text = obj.threeMoney.ToString();
                        publicMoney.Text = obj.publicMoney.ToString();
                        loansMoney.Text = obj.loansMoney.ToString();
                        // The employee number is converted to text before comparing, because the
                        // sale row keeps the salesperson as a string. If no employee matches, the
                        // salesperson label stays empty.
                        List<empManage> empM = dc.empManage.Where(p => p.empNO.ToString() == obj.salePerson).ToList();
                        if (empM.Count != 0)
                        {
                            empManage emm = empM[0];
                            salePerson.Text = emm.empName;
                        }
                        orderReason.Text = obj.orderReason;
                        Note1.Text = obj.Note;
                        backReason.Text = obj.backReason;
                        deductMoney.Text = obj.deductMoney.ToString();
                        if (obj.contractState != null)
                        {
                            // Contract-state codes are resolved in the shared code dictionary,
                            // limited to entries whose type name is the contract-state category.
                            // An unknown code leaves the label blank.
                            codeDictionary cd = dc.codeDictionary.Where(p => p.typeName == "合同状态" && p.code == obj.contractState).FirstOrDefault();
                            if (cd != null) contractState.Text = cd.codename;
                        }
                        infoLack.Text = obj.infoLack;
                        executeNote.Text =obj.executeNote;

                        // The info, commission and lending flags each map 1 to a completed label
                        // and any other value to a pending label.
                        if (obj.infoFlag == 1)
                        {
                            infoFlag.Text = "资料收集完整";
                        }
                        else
                        {
                            infoFlag.Text = "资料收集未完整";
                        }
                        if (obj.PushMoneyFlag == 1)
                        {
                            PushMoneyFlag.Text = "提成完毕";
                        }
                        else
                        {
                            PushMoneyFlag.Text ="尚未提成";
                        }
                        if (obj.lendingFlag == 1)
                        {
                            lendingFlag.Text = "放货完毕";
                        }
                        else
                        {
                            lendingFlag.Text = "尚未放贷";
                        }
                    }
                }
            }
        }
    }
}
