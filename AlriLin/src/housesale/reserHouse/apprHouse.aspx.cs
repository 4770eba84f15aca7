/*
 * Loads one house sale by the business number in the query string and fills the read-only fields
 * with its details. It binds two grids: gathering items and received payments. It also shows what
 * is still owed, which is the amount due minus the amount received. A client callback then runs
 * one of two saves. Parameter "0" marks the sale as returned, records the deduction as a negative
 * refund item and sets the unit back to state "01". Parameter "1" sets the unit to state "05" with
 * its external flag set. Both saves return "t" or "f".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Data.Linq;
using System.Linq.Expressions;
using AlriLinDB;

namespace AlriLin.housesale.reserHouse
{
    public partial class apprHouse : System.Web.UI.Page
    {
        /// <summary>
        /// Query-string values are reassigned at the start of every request in Page_Load, callbacks
        /// included; save1 and save2 read them, so this must happen before the callback handler
        /// runs.
        /// </summary>
        string sHouseNo;
        string sBussionType;
        string sBussionNo;

        string sProjectNo;

        protected void Page_Load(object sender, EventArgs e)
        {
            sHouseNo = Request.QueryString["houseNO"];//屋号，
            sBussionNo = Request.QueryString["bussionNo"];//摇号编号
            sBussionType = Request.QueryString["bussionType"];//业务类型

            if (Session["projectNo"] != null)
            {
                sProjectNo = Session["projectNo"].ToString();
            }
            else
            {
                // Fallback project number when the session has none; the project is used only to
                // look up the pay mode name.
                sProjectNo = "001";
            }

            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
                {
                    // ToList()[0] throws when no sale has this business number, so the page needs
                    // a valid bussionNo.
                    houseSale p = (from m in dc.houseSale where m.businessNo == sBussionNo select m).ToList()[0];
                    // Pay mode is matched within the current project; when there is no match,
                    // payMode1 stays empty.
                    payMode PMod = (from m in dc.payMode where m.projectNo == sProjectNo && m.modeCode == p.payMode select m).FirstOrDefault();
                    businessNo.Text = p.businessNo;//业务编号
                    orderNo.Text = p.orderNo;//订单号
                    contractNo.Text = p.contractNo;//原合同号
                    saleNo.Text = p.saleNo;//销售编号
                    houseNo.Text = p.houseNo;//屋号
                    houseName.Text = p.houseName;//楼栋名称//楼盘名称
                    reserDate.Text = p.reserDate;//预留日期
                    apprDate.Text = p.apprDate;//审批日期
                    signingDate.Text = p.signingDate;//签约日期
                    giveDate.Text = p.giveDate;//预计交房日期
                    saleArea.Text = p.saleArea.ToString();//销售面积
                    salePrice.Text = p.salePrice.ToString();//面积单价
                    saleTotal.Text = p.saleTotal.ToString();//售房总价
                    customerName.Text = p.customerName;//业主名称
                    cardID.Text = p.cardID;//身份证号
                    mobileTel.Text = p.mobileTel;//手机号码
                    workTel.Text = p.workTel;//工作单位号码
                    newsAddress.Text = p.newsAddress;//通讯地址
                    VIPCardNo.Text = p.VIPCardNo;//VIP卡号
                    moneyRoll.Text = p.moneyRoll.ToString();//定金(认购金)
                    if (PMod != null) payMode1.Text = PMod.modeName; //付款方式
                    payCheap.Text = p.payCheap.ToString();//付款方式优惠
                    VIPCheap.Text = p.VIPCheap.ToString();//VIP卡优惠
                    returnRent.Text = p.returnRent.ToString();//返租
                    returnMonth.Text = p.returnMonth.ToString();//返租月数
                    returnMoney.Text = p.returnMoney.ToString();//返租金额
                    otherCheap1.Text = p.otherCheap1.ToString();//其他优惠
                    otherCheap2.Text = p.otherCheap2.ToString();//其他优惠         
                    otherCheap3.Text = p.otherCheap3.ToString();//其他优惠
                    cheapTotal.Text = p.cheapTotal.ToString();//优惠总价
                    ohterMoney.Text = p.ohterMoney.ToString();//其他金额
                    endAdjust.Text = p.endAdjust.ToString();//增减项价格
                    totalMoney.Text = p.totalMoney.ToString();//成交额
                    depositMoney.Text = p.depositMoney.ToString();//补定交款额
                    oneMoney.Text = p.oneMoney.ToString();//补一
                    twoMoney.Text = p.twoMoney.ToString();//补二
                    threeMoney.Text = p.threeMoney.ToString();//补三
                    publicMoney.Text = p.publicMoney.ToString();//售房款额
                    loansMoney.Text = p.loansMoney.ToString();//住房公积金贷款

                    // salePerson is stored as text, so empNO is converted to string for the
                    // comparison; when no employee matches, the field stays blank.
                    List<empManage> empObj = (from m in dc.empManage where m.empNO.ToString() == p.salePerson select m).ToList();
                    if (empObj.Count != 0)
                    {
                        empManage emp = empObj[0];
                        salePerson.Text = emp.empName;//置业顾问
                    }

                    orderReason.Text = p.orderReason;//退订原因
                    regDate.Text = p.regDate.ToString();//登记日期


                    List<houseGatheringItems> obj1 = (from m in dc.houseGatheringItems where m.businessNo == sBussionNo select m).ToList();
                    gridData1.DataSource = obj1;
                    gridData1.DataBind();

                    List<houseGatheringDetail> obj2 = (from m in dc.houseGatheringDetail where m.businessNo == sBussionNo select m).ToList();
                    gridData2.DataSource = obj2;
                    gridData2.DataBind();

                    // Summing a nullable column over no rows gives null, so both sums are replaced
                    // with 0 below.
                    double? shouldMoney = (from m in dc.houseGatheringItems where m.businessNo == sBussionNo select m.shouldMoney).Sum();
                    double? acceptMoney = (from m in dc.houseGatheringDetail where m.businessNo == sBussionNo select m.acceptMoney).Sum();

                    if (shouldMoney == null)
                    {
                        shouldMoney = 0;
                    }
                    if (acceptMoney == null)
                    {
                        acceptMoney = 0;
                    }

                    // Example: items 10000 and 5000 due, 12000 received, so the field shows 3000;
                    // the negative refund item written by save1 lowers this figure.
                    TOOWEMoney.Text = (shouldMoney - acceptMoney).ToString();


                }
            }
        }

        /// <summary>
        /// 保存订单退房信息
        /// </summary>
        protected string save1()
        {
            using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
            {
                // hSale[0] throws when no sale matches, and the exception is thrown before the try
                // block.
                List<houseSale> hSale = (from m in dc.houseSale where m.businessNo == sBussionNo select m).ToList();

                hSale[0].backReason = backReason.Text.Trim();//退房原因
                bool isInt;
                double douDou;
                // Empty or unparseable deduction text counts as 0, and then no refund item is
                // created.
                isInt =  double.TryParse(deductMoney.Text, out douDou);
                if (isInt == false)
                {
                    douDou = 0;
                }
                hSale[0].deductMoney = douDou;

                hSale[0].returnFlag = 1;//退房标志
                hSale[0].auditFlag = null;//审批标志 
                // Today's short date string is passed through the shared date formatter, the same
                // way as shouldDate below.
                hSale[0].returnDate = AlriLin.Common.PageValidate.dateTimeToString(DateTime.Now.ToShortDateString());//退房日期
             

                //如果扣款有金额，就创建补款记录
                if (douDou != 0)
                {
                    houseGatheringItems hgi = new houseGatheringItems();
                    hgi.rowID = Guid.NewGuid();
                    // Business, house number and house name come from the text boxes filled in
                    // Page_Load, not from the query-string fields.
                    hgi.businessNo = businessNo.Text.Trim();
                    hgi.houseNo = houseNo.Text.Trim();
                    hgi.houseName = houseName.Text.Trim();
                    hgi.itemNo = "0106";//退款
                    hgi.itemsName = "退款";
                    // The deduction is stored as a negative amount due. Example: a deduction of
                    // 2000 gives shouldMoney -2000.
                    hgi.shouldMoney = 0 - douDou;
                    hgi.shouldDate = AlriLin.Common.PageValidate.dateTimeToString(DateTime.Now.ToShortDateString());
                    hgi.Note = "";
                    dc.houseGatheringItems.InsertOnSubmit(hgi);
                }

                // Unit is found by the query-string house number; bUnit[0] throws when none
                // matches.
                List<buildingUnitDetail> bUnit = (from m in dc.buildingUnitDetail where m.houseNo == sHouseNo select m).ToList();
                // The unit goes back to state "01" and its business link and flag are cleared.
                bUnit[0].houseState = "01";//销售状态
                bUnit[0].businessNo = null;//关联业务编号
                bUnit[0].businessFlag = null;//外部系统操作标志

                try
                {
                    // One SubmitChanges writes the sale changes, the optional refund item and the
                    // unit changes; any exception yields "f".
                    dc.SubmitChanges();
                    return "t";
                }
                catch (Exception ex)
                {

                    return "f";
                }
            }
        }

        /// <summary>
        /// Changes only the unit row found by house number; the sale record is not touched.
        /// </summary>
        protected string save2()
        {
            using (RenbeZoDataClassesDataContext dc = new RenbeZoDataClassesDataContext())
            {
                List<buildingUnitDetail> gUnit = (from m in dc.buildingUnitDetail where m.houseNo == sHouseNo select m).ToList();
                gUnit[0].houseState = "05";//销售状态
                gUnit[0].businessFlag = 1;//外部系统操作标志

                try
                {
                    dc.SubmitChanges();
                    return "t";
                }
                catch (Exception ex)
                {

                    return "f";
                }
            }
        }

        /// <summary>
        /// The client sends "0" or "1" to choose the save; any other parameter leaves e.Result
        /// unset.
        /// </summary>
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            if (e.Parameter == "0")
            {
                e.Result = save1();
            }
            else if (e.Parameter == "1")
            {
                e.Result = save2();
            }
        }
    }
}
