/*
 * Runs the page for returning a sold house. On first load it looks up the sale by the bussionNo
 * query value, copies its fields into the form, binds the payment-mode combo from codeDictionary
 * and totals the money already received into otherDuteMoney. Later, a DevExpress callback either
 * sends the client deductMoney minus otherDuteMoney in cp_returnMoney or, for parameter "0", calls
 * save. save marks the sale as returned, adds a negative gathering item and resets the building
 * unit, all in one SubmitChanges, and replies "t" or "f".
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
using AlriLinDB;
using System.Collections.Generic;
using AlriLin.Common;


namespace AlriLin.housesale.reserHouse
{
    public class returnHouse : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback2;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox businessNo;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox contractNo;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox houseNo;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox houseName;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox signingDate;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox salePerson;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox saleArea;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox salePrice;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox saleTotal;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox cheapTotal;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ohterMoney;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox totalMoney;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox customerName;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox cardID;
        protected DevExpress.Web.ASPxEditors.ASPxDropDownEdit backReason;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox payMode1;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox otherDuteMoney;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox deductMoney;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox invoiceNo;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox invoiceType;
        protected DevExpress.Web.ASPxEditors.ASPxComboBox payMode;
        protected DevExpress.Web.ASPxEditors.ASPxDateEdit shouldDate;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox Note;

        /// <summary>
        /// Filled from the query string on every request; save uses both to find the rows it edits.
        /// </summary>
        private string sHouseNo;
        private string sBussionNo;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read before the IsPostBack check because callback requests also run Page_Load, and
            // save would otherwise filter on null keys.
            sHouseNo = Request.QueryString["houseNO"];
            sBussionNo = Request.QueryString["bussionNo"];

            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    List<codeDictionary> enums = db.codeDictionary.Where(p => p.typeName == "支付方式").ToList();
                    payMode.DataSource = enums;
                    payMode.DataBind();


                    // Takes the first sale with this business number; at least one must exist or
                    // indexing the empty list throws.
                    var obj = db.houseSale.Where(p => p.businessNo == sBussionNo).ToList()[0];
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
                    // salePerson holds an employee number as text, so empNO is converted to string
                    // for the match; with no match the field stays blank.
                    var temp = db.empManage.Where(p => p.empNO.ToString() == obj.salePerson).ToList();
                    if (temp.Count != 0)
                    {
                        var emp = temp[0];
                        salePerson.Text = emp.empName;
                    }

                    shouldDate.Value = System.DateTime.Now;
                    // The summed value can come back null, as when no payment rows exist, so it is
                    // set to 0 below.
                    double? acceptTotal = db.houseGatheringDetail.Where(m => m.businessNo == sBussionNo).Select(m => m.acceptMoney).Sum();
                    if (!acceptTotal.HasValue)
                    {
                        acceptTotal = 0d;
                    }
                    // For example, receipts of 30000 and 20000 show 50000 here.
                    otherDuteMoney.Text = acceptTotal.ToString();
                }
            }
        }

        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Parameter "0" saves; any other value only recomputes the refund.
            if (e.Parameter == "0")
            {
                e.Result = save();
            }
            else
            {
                // With a deduction of 10000 against 50000 received, the client gets -40000.
                double temp = PageValidate.convertStrToDouble(deductMoney.Text) - PageValidate.convertStrToDouble(otherDuteMoney.Text);
                ASPxCallback2.JSProperties["cp_returnMoney"] = temp;
            }
        }

        protected string save()
        {
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                // Finds the sale by the query-string business number, not by the text box, and
                // edits the first match.
                List<houseSale> house = db.houseSale.Where(p => p.businessNo == sBussionNo).ToList();
                house[0].backReason = backReason.Text.Trim();
                house[0].deductMoney = PageValidate.convertStrToDouble(deductMoney.Text);
                house[0].returnFlag = 1;
                // The return also clears any earlier auditFlag on the sale.
                house[0].auditFlag = null;


                houseGatheringItems item = new houseGatheringItems();

                item.rowID = Guid.NewGuid();
                item.businessNo = businessNo.Text.Trim();
                item.houseNo = houseNo.Text.Trim();
                item.houseName = houseName.Text.Trim();
                item.itemNo = "0106";
                item.itemsName = "退款";
                // The amount is stored negated, so a deduction of 10000 becomes shouldMoney
                // -10000.
                item.shouldMoney = -PageValidate.convertStrToDouble(deductMoney.Text);
                item.shouldDate = PageValidate.dateTimeToString(shouldDate.Text);
                item.Note = Note.Text;


                db.houseGatheringItems.InsertOnSubmit(item);



                // The unit is found by the query-string house number; its business link and flag
                // are cleared so it no longer points at this sale.
                var borred = db.buildingUnitDetail.Where(p => p.houseNo == sHouseNo).ToList();
                borred[0].houseState = "01";
                borred[0].businessNo = null;
                borred[0].businessFlag = null;

                // The sale update, the new item and the unit reset are committed together, and
                // LINQ to SQL wraps them in one transaction. Any exception is swallowed and
                // reported to the client only as "f".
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
    }
}
