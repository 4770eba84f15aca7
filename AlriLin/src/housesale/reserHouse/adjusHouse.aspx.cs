/*
 * Edits the recorded area of one house sale, picked by the bussionNo query value. On first load
 * the page fills its boxes from the matching houseSale row and takes the seller's name from
 * empManage. The client then calls ASPxCallback2. A parameter other than "0" returns a rounded
 * preview of the area change, new total and adjustment as JS properties. A parameter of "0" runs
 * save, which recomputes these figures from the stored row, updates the sale and its houseDetail,
 * adds a receivable item and commits all of it at once.
 */
using DevExpress.Web.ASPxEditors;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlriLinDB;

namespace AlriLin.housesale.reserHouse
{
    public partial class adjusHouse : System.Web.UI.Page
    {
        /// <summary>
        /// Set on every request, callbacks included, so save finds the same sale row.
        /// </summary>
        string sBussionNo;
        protected void Page_Load(object sender, EventArgs e)
        {
            sBussionNo = Request.QueryString["bussionNo"];
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext context = new RenbeZoDataClassesDataContext())
                {
                    // Only the first row with this business number is shown.
                    houseSale obj = context.houseSale.Where(p => p.businessNo == sBussionNo).ToList()[0];
                    businessNo.Text = obj.businessNo;
                    houseNo.Text = obj.houseNo;
                    houseName.Text = obj.houseName;
                    signingDate.Text = obj.signingDate;
                    contractNo.Text = obj.contractNo;
                    saleArea.Text = obj.saleArea.ToString();
                    salePrice.Text = obj.salePrice.ToString();
                    saleTotal.Text = obj.saleTotal.ToString();
                    customerName.Text = obj.customerName;
                    cardID.Text = obj.cardID;
                    cheapTotal.Text = obj.cheapTotal.ToString();
                    ohterMoney.Text = obj.ohterMoney.ToString();
                    totalMoney.Text = obj.totalMoney.ToString();

                    // salePerson holds the employee number as text, so empNO is converted before
                    // comparing; with no match the seller box stays empty.
                    List<empManage> objEmp = context.empManage.Where(p => p.empNO.ToString() == obj.salePerson).ToList();
                    if (objEmp.Count != 0)
                    {
                        empManage objm = objEmp[0];
                        salePerson.Text = objm.empName;
                    }
                    // The old area and old total sit in their own boxes so the callback can
                    // measure the change against them.
                    oldSaleArea.Text = obj.saleArea.ToString();
                    oldSaleTotal.Text = obj.saleTotal.ToString();
                    // The due date of the new receivable defaults to now.
                    shouldDate.Value = DateTime.Now;
                }
            }
        }

        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            if (e.Parameter == "0")
            {
                // The client receives "t" or "f".
                e.Result = save();
            }
            else
            {
                // Example: old area 100, new area 102.5 and price 8000 give an area change of 2.5,
                // a new total of 820000 and an adjustment of 20000, each rounded to two places.
                double adjusAreaInit = AlriLin.Common.PageValidate.convertStrToDouble(newSaleArea.Text)
                    - AlriLin.Common.PageValidate.convertStrToDouble(oldSaleArea.Text);

                double newSaleTotalInit = AlriLin.Common.PageValidate.convertStrToDouble(newSaleArea.Text)
                    * AlriLin.Common.PageValidate.convertStrToDouble(salePrice.Text);

                double adjusMoneyInit = adjusAreaInit
                    * AlriLin.Common.PageValidate.convertStrToDouble(salePrice.Text);

                ASPxCallback2.JSProperties["cp_adjusArea"] = Math.Round(adjusAreaInit,2);
                ASPxCallback2.JSProperties["cp_newSaleTotal"] = Math.Round(newSaleTotalInit,2);
                ASPxCallback2.JSProperties["cp_adjusMoney"] = Math.Round(adjusMoneyInit, 2);
            }
        }

        protected string save()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext context = new AlriLinDB.RenbeZoDataClassesDataContext())
            {


                houseSale obj = context.houseSale.Where(p => p.businessNo == sBussionNo).ToList()[0];
                // The old area and the price come from the stored row, not from the text boxes the
                // preview used.
                double oldArea = Convert.ToDouble(obj.saleArea);
                double price = Convert.ToDouble(obj.salePrice);
                double newArea = AlriLin.Common.PageValidate.convertStrToDouble(newSaleArea.Text);
                double newTotal = Math.Round(newArea * price, 2);
                double adjustTotal = Math.Round((newArea - oldArea) * price, 2);

                // saleArea keeps the original area, while the new area and amounts go to realArea,
                // realMoney and adjustMoney.
                obj.saleArea = oldArea;
                obj.realArea = newArea;
                obj.realMoney = newTotal;
                obj.adjustMoney = adjustTotal;

                string sHouseNO = obj.houseNo;
                // The house record is split the same way: saleArea keeps the old area and
                // buildArea takes the new one.
                houseDetail objhouse = context.houseDetail.Where(p => p.houseNo == sHouseNO).ToList()[0];
                objhouse.saleArea = oldArea;
                objhouse.buildArea = newArea;

                houseGatheringItems houseGath = new houseGatheringItems();
                houseGath.rowID = Guid.NewGuid();
                houseGath.businessNo = (obj.businessNo ?? string.Empty).Trim();
                houseGath.houseNo = (obj.houseNo ?? string.Empty).Trim();
                houseGath.houseName = houseName.Text.Trim();
                houseGath.itemNo = "0108";
                houseGath.itemsName = "面积补差";
                // The amount is the adjustment, which is negative when the area shrank.
                houseGath.shouldMoney = adjustTotal;
                houseGath.shouldDate = AlriLin.Common.PageValidate.dateTimeToString(shouldDate.Text);
                houseGath.Note = Note.Text;

                context.houseGatheringItems.InsertOnSubmit(houseGath);


                try
                {
                    // A single SubmitChanges writes the sale, house and receivable changes
                    // together, and any exception is reported as "f".
                    context.SubmitChanges();
                    return "t";

                }
                catch
                {
                    return "f";
                }
            }
        }
    }
}
