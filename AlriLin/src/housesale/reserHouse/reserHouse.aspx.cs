/*
 * Displays one house sale record, found by the business number in the query string, along with its
 * receivable items, received payments and outstanding balance, and applies one of three state
 * changes through a DevExpress callback. Page_Load captures the house and business numbers on
 * every request but fills the form only on the first load. The callback runs after Page_Load, so
 * the save methods rely on those captured fields. Each save method opens its own data context,
 * updates rows and reports "t" or "f" depending on whether SubmitChanges succeeded.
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
using AlriLinDB;
using AlriLin.Common;

namespace AlriLin.housesale.reserHouse
{
    public partial class reserHouse : System.Web.UI.Page
    {
        /// <summary>
        /// Read from the query string on every request, including callbacks, so the save methods
        /// work on the same keys the page was opened with.
        /// </summary>
        private string sHouseNo;
        private string sBussionNo;
       

        protected void Page_Load(object sender, EventArgs e)
        {
            sHouseNo = Request.QueryString["houseNO"];
            sBussionNo = Request.QueryString["bussionNo"];
            if (!IsPostBack)
            {
                // The form is filled only on the first load, so postbacks keep the values the user
                // posted. At least one sale row must match the business number, and only the first
                // match is used.
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {

                    //销售表的查询
                    houseSale obj = db.houseSale.Where(p => p.businessNo == this.sBussionNo).ToList()[0];
                    businessNo.Text = obj.businessNo;
                    orderNo.Text = obj.orderNo;
                    houseNo.Text = obj.houseNo;
                    houseName.Text = obj.houseName;
                    salePrice.Text = obj.salePrice.ToString();
                    saleArea.Text = obj.saleArea.ToString();
                    saleTotal.Text = obj.saleTotal.ToString();
                    depositMoney.Text = obj.depositMoney.ToString();
                    customerName.Text = obj.customerName;
                    cardID.Text = obj.cardID;
                    mobileTel.Text = obj.mobileTel;
                    workTel.Text = obj.workTel;
                    newsAddress.Text = obj.newsAddress;
                    zipCode.Text = obj.zipCode;
                    reserDate.Text = obj.reserDate;
                    dueDate.Text = obj.dueDate;
                    if (obj.dueSaleFlag == 1)
                    {
                        dueSaleFlag.Checked = true;
                    }
                    else
                    {
                        dueSaleFlag.Checked = false;
                    }
                    //员工表的查询
                    empManage emp = db.empManage.Where(p => p.empNO.ToString() == obj.salePerson).ToList()[0];
                    // salePerson holds the employee number as text, so the lookup compares the
                    // string form of empNO, and the employee's name is shown instead of the
                    // number.
                    salePerson.Text = emp.empName;
                    orderReason.Text = obj.orderReason;
                    backReason.Text = obj.backReason;
                    deductMoney.Text = obj.deductMoney.ToString();

                    //应收款项查询
                    List<houseGatheringItems> result = db.houseGatheringItems.Where(p => p.businessNo == this.sBussionNo).ToList();
                    // gridData1 lists the amounts due and gridData2 the amounts received. Both are
                    // filtered by the same business number and bound only once.
                    this.gridData1.DataSource = result;
                    this.gridData1.DataBind();

                    //收款明细查询
                    List<houseGatheringDetail> result2 = db.houseGatheringDetail.Where(p => p.businessNo == this.sBussionNo).ToList();
                    this.gridData2.DataSource = result2;
                    this.gridData2.DataBind();

                    //欠款金额
                    Double? shouldMoney = (double?)db.houseGatheringItems.Where(m => m.businessNo == this.sBussionNo).Sum(m => m.shouldMoney);
                    Double? acceptMoney = (double?)db.houseGatheringDetail.Where(m => m.businessNo == this.sBussionNo).Sum(m => m.acceptMoney);
                    // Summing over a nullable cast yields null when no rows match, so each total
                    // falls back to 0. For example, dues of 10000 and receipts of 4000 show 6000,
                    // while no dues and 4000 received show -4000.
                    if (shouldMoney == null)
                    {
                        shouldMoney = 0;
                    }
                    if (acceptMoney == null)
                    {
                        acceptMoney = 0;
                    }
                    TOOWEMoney.Text = (shouldMoney - acceptMoney).ToString();

                }
            }

        }
        /// <summary>
        /// Stores the return reason and deduction on the sale, sets its flags, books a negative
        /// receivable when needed, and resets the house unit.
        /// </summary>
        protected string save1()
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                List<houseSale> sale = db.houseSale.Where(p => p.businessNo == sBussionNo).ToList();
                sale[0].backReason = backReason.Text.Trim();
                // The deduction text must parse as a number. Parsing happens before the try block,
                // so an unparsable value raises an exception instead of returning "f".
                sale[0].deductMoney =Convert.ToDouble(Double.Parse(deductMoney.Text.Trim()));
                sale[0].returnFlag = 1;
                sale[0].auditFlag = null;
                //更新收款表 进账款项

                if (PageValidate.convertStrToDouble(deductMoney.Text) != 0)
                {
                    // A non-zero deduction is booked with its sign flipped, so 500 adds an item of
                    // -500 and lowers the balance shown on the next load. This item takes its
                    // business and house numbers from the text boxes, not from the query-string
                    // fields.
                    houseGatheringItems items = new houseGatheringItems();
                    items.rowID = System.Guid.NewGuid();
                    items.businessNo = businessNo.Text.Trim();
                    items.houseNo = houseNo.Text.Trim();
                    items.houseName = houseName.Text.Trim();
                    items.itemNo = "0107";
                    items.itemsName = "退预订金";
                    items.shouldMoney = (-1) * PageValidate.convertStrToDouble(deductMoney.Text);
                    items.shouldDate = reserDate.Text.Trim();
                    items.Note = "";
                    db.houseGatheringItems.InsertOnSubmit(items);
                    
                }

                //解除销售
                List<buildingUnitDetail> details = db.buildingUnitDetail.Where(p => p.houseNo == sHouseNo).ToList();
                // Only the first unit row matching the house number is changed, and its link to a
                // business number is cleared.
                details[0].houseState = "01";
                details[0].businessNo = null;
                try
                {
                    // A single SubmitChanges sends the sale update, the new item and the unit
                    // reset together, so LINQ to SQL applies them in one transaction.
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
        /// Sets the unit's state to "04" and businessFlag to 1. save3 is the same except that it
        /// uses state "05".
        /// </summary>
        protected string save2()
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                List<buildingUnitDetail> details = db.buildingUnitDetail.Where(p => p.houseNo == sHouseNo).ToList();
                details[0].houseState = "04";
                details[0].businessFlag = 1;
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
        protected string save3()
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                List<buildingUnitDetail> details = db.buildingUnitDetail.Where(p => p.houseNo == sHouseNo).ToList();
                details[0].houseState = "05";
                details[0].businessFlag = 1;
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

        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // A parameter of "0", "1" or "2" selects save1, save2 or save3. Any other value leaves
            // Result unset.
            if (e.Parameter == "0")
            {
                e.Result = this.save1();
            }
            else if (e.Parameter == "1")
            {
                e.Result = this.save2();
            }
            else if (e.Parameter == "2")
            {
                e.Result = this.save3();
            }
        }
    }
}
