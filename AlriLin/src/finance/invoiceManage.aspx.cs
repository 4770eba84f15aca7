/*
 * Shows the money position of one business number and records a new invoice against it. Page_Load
 * takes houseNO and bussionNo from the query string and stamps today's date and the logged-in
 * person. It then fills the paid total, the invoiced total, the outstanding balance and the house
 * and customer fields from houseGatheringDetail, invoiceDetail and houseSale. searchkhxx copies
 * the sHouseNo field into its text box, so Page_Load must set that field before calling it. A
 * client call to ASPxCallback2 runs save, which inserts one invoiceDetail row built from the form
 * and returns "t" or "f" as the callback result.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlriLinDB;

namespace AlriLin.finance
{
    public partial class invoiceManage : System.Web.UI.Page
    {
        /// <summary>
        /// Set from the query string in Page_Load and read later by searchkhxx; these values last
        /// only for the current request.
        /// </summary>
        string sHouseNo;
        string sBussionNo;
        protected void Page_Load(object sender, EventArgs e)
        {
            // No IsPostBack check guards this body, so every lookup below reruns on each request,
            // including the ASPxCallback2 round trip that saves.
            sHouseNo = Request.QueryString["houseNO"];
            sBussionNo = Request.QueryString["bussionNo"];
            regDateASPxDateEdit.Date = System.DateTime.Now;
            regPersonASPxTextBox.Text = Top.loginPersonName;
            // Each lookup opens and disposes its own data context; they share nothing but the
            // business number passed in.
            searchysje(sBussionNo);//调用函数
            searchykfpje(sBussionNo);//调用函数
            searchwkfpje(sBussionNo);//调用函数
            searchkhxx(sBussionNo);//调用函数
        }
        /// <summary>
        /// 保存发票信息
        /// </summary>
        /// <returns></returns>
        protected string save()
        {         
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                invoiceDetail rec = new invoiceDetail();
                rec.rowID = Guid.NewGuid();
                rec.businessNo = businessNoASPxTextBox.Text.Trim();
                rec.houseNo = houseNoASPxTextBox.Text.Trim();
                rec.houseName = houseNameASPxTextBox.Text.Trim();
                rec.customerNo = customerNoASPxTextBox.Text.Trim();
                rec.customerName = customerNameASPxTextBox.Text.Trim();
                rec.cardID = cardIDASPxTextBox.Text.Trim();
                // The date is stored as an eight-digit year, month, day string rather than a
                // DateTime, so anything reading invoiceDate must parse that text.
                rec.invoiceDate = invoiceDateASPxDateEdit.Date.ToString("yyyyMMdd");
                rec.invoiceNo = invoiceNoASPxTextBox.Text.Trim();
                rec.invoiceNote = invoiceNoteASPxTextBox.Text.Trim();

                rec.invoiceMoney = Convert.ToDouble(invoiceMoneyASPxTextBox.Text.Trim());
                // The registering person is taken from Top.loginPersonName again rather than from
                // regPersonASPxTextBox, so edits to that box are not stored.
                rec.regPerson = Top.loginPersonName;
                rec.regDate = regDateASPxDateEdit.Date;
                db.invoiceDetail.InsertOnSubmit(rec);
                try
                {
                    // Any failure while writing becomes "f"; the exception is discarded, so the
                    // client sees only the flag.
                    db.SubmitChanges();  //提交更改的数据
                    return "t";
                }
                catch (Exception)
                {
                    return "f";
                }
            }
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {

        }
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // The "t" or "f" string from save becomes the callback result sent back to the
            // browser.
            e.Result = save();
        }
        /// <summary>
        /// 根据当前业务编号查询购房客户表中的详细信息
        /// </summary>
        /// <param name="sBussionNo">业务编号</param>
        protected void searchkhxx(string sBussionNo)
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                //根据业务编号查询业务详情
                List<AlriLinDB.houseSale> houses = (from p in db.houseSale
                                                          where p.businessNo == sBussionNo
                                                          select p).ToList();

                // With no matching sale, every field box, including the business and house number
                // boxes, keeps its current value.
                if (houses.Count == 0)
                {
                   return;
                }
                // If several sales share the business number, only the first one returned is used.
                houseNameASPxTextBox.Text = houses[0].houseName;
                customerNoASPxTextBox.Text = houses[0].customerNo;
                customerNameASPxTextBox.Text = houses[0].customerName; 
                cardIDASPxTextBox.Text = houses[0].cardID;
                businessNoASPxTextBox.Text = sBussionNo;
                // The house number comes from the query-string field, not from the sale record.
                houseNoASPxTextBox.Text = sHouseNo;
                
            }
        }
        /// <summary>
        /// 查询当前业务编号(已交金额)
        /// </summary>
        /// <param name="sBussionNo">业务编号</param>
        protected void  searchysje(string sBussionNo)
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                //根据业务编号查询业务详情
                List<AlriLinDB.houseGatheringDetail> house = (from p in db.houseGatheringDetail
                                                  where p.businessNo == sBussionNo                                           
                                                  select p).ToList();

                // With no payments the box is left unchanged rather than set to zero.
                if (house.Count == 0)
                {
                    return;
                }
                double sum = 0;
                foreach (AlriLinDB.houseGatheringDetail p in house)
                {
                    sum +=System.Convert .ToDouble (p.acceptMoney);
                }
                // Two-decimal format; for example, payments of 1000.5 and 200 give "1200.50".
                ysjeASPxTextBox .Text =sum.ToString("f2");

            }
        }
        /// <summary>
        /// 查询当前业务编号(已开发票金额)
        /// </summary>
        /// <param name="sBussionNo">业务编号</param>
        protected void searchykfpje(string sBussionNo)
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                //根据业务编号查询业务详情
                List<AlriLinDB.invoiceDetail> invoice = (from p in db.invoiceDetail
                                                            where p.businessNo == sBussionNo
                                                            select p).ToList();

                // With no invoices yet the box keeps its current value instead of showing zero.
                if (invoice.Count == 0)
                {
                    return;
                }
                double sum = 0;
                foreach (AlriLinDB.invoiceDetail p in invoice)
                {
                    sum += System.Convert.ToDouble(p.invoiceMoney);
                }
                ykfpASPxTextBox.Text = sum.ToString("f2");
                
            }
        }
        /// <summary>
        /// 查询当前业务编号(未开发票金额)
        /// </summary>
        /// <param name="sBussionNo">业务编号</param>
        protected void searchwkfpje(string sBussionNo)
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                //根据业务编号查询已交金额的金额详情（1）
                List<AlriLinDB.houseGatheringDetail> house = (from p in db.houseGatheringDetail
                                                                    where p.businessNo == sBussionNo
                                                                    select p).ToList();

                // Because of this early return, when no payment exists the balance box stays unset
                // even if invoices do.
                if (house.Count == 0)
                {
                    return;
                }
                //根据业务编号查询已开发票的金额详情（1）
                List<AlriLinDB.invoiceDetail> invoice = (from p in db.invoiceDetail
                                                                    where p.businessNo == sBussionNo
                                                                    select p).ToList();

                // sum1 collects invoiced amounts and sum2 collects paid amounts.
                double sum1 = 0, sum2 = 0;

                //计算已交金额的和
                foreach (AlriLinDB.houseGatheringDetail p in house)
                {
                    sum2 +=System.Convert .ToDouble (p.acceptMoney);
                }
                //计算已开发票的和
                foreach (AlriLinDB.invoiceDetail q in invoice )
                {
                    sum1 +=System.Convert .ToDouble (q .invoiceMoney);
                }
                // The balance is paid minus invoiced, so paid 1200.50 and invoiced 1000 show
                // "200.50". It goes negative when invoices exceed payments.
                wkfpASPxTextBox .Text =(sum2-sum1).ToString("f2");    

            }
        }
     
    }
}
