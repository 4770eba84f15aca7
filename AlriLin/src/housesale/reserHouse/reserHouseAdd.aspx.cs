/*
 * Reserves a house for sale. On first load it fills the form with a new business number and the
 * house's detail row, and lists staff whose unit code matches the first seven characters of the
 * house number. A client callback with parameter "0" runs save. Save queues a sale record, a
 * deposit gathering item and a state change on the unit detail row. It then commits them with one
 * SubmitChanges call and returns "t" or "f" to the client.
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
using DevExpress.Web.ASPxClasses;
using AlriLinDB;
using AlriLin.Common;


namespace AlriLin.housesale.reserHouse
{
    public partial class reserHouseAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Read from the houseNO query string on every request, including callbacks, because save
        /// filters the unit detail row by it.
        /// </summary>
        private string sHouseNo;

        protected void Page_Load(object sender, EventArgs e)
        {
            sHouseNo = Request.QueryString["houseNO"];
            if (!this.IsPostBack)
            {
                // Set only on first load, so the number shown is the one save later stores; it is
                // the first row of the stored procedure's first result set.
                businessNo.Text = DBUtility.DbHelperSQL.Query("exec pro_createBusinessNo 'houseSale'").Tables[0].Rows[0]["businessNo"].ToString();

                using (AlriLinDB.RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    // Takes the first matching row, so an empty result throws on the [0] index.
                    var v = db.vi_houseDetail.Where(p => p.houseNo==sHouseNo).ToList()[0];
                    houseNo.Text = v.houseNo;
                    houseName.Text = v.houseName;  
                    salePrice.Text=Convert.ToString(v.salePrice);
                    saleArea.Text=Convert.ToString(v.saleArea);
                    // The total is price times area, e.g. 8000 × 95 gives 760000.
                    saleTotal.Text=Convert.ToString(v.salePrice*v.saleArea);
                    reserDate.Value = System.DateTime.Now;
                    dueDate.Value = System.DateTime.Now;

                    // Staff are matched on the first seven characters of the house number, so a
                    // null or shorter house number throws here.
                    var postBoxes=db.empManage.Where(p=>p.unitCode==sHouseNo.Substring(0,7)).ToList();
                    salePerson.DataSource = postBoxes;
                    salePerson.DataBind(); 
                }
            }
        }

        /// <summary>
        /// Nothing reaches the database before SubmitChanges, so a failure leaves no partial sale,
        /// deposit item or state change.
        /// </summary>
        protected string save()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                AlriLinDB.houseSale model = new AlriLinDB.houseSale();
                model.rowID = System.Guid.NewGuid();
                model.businessNo = businessNo.Text.Trim();
                model.orderNo = orderNo.Text.Trim();
                model.houseNo = houseNo.Text.Trim();
                model.houseName = houseName.Text.Trim();
                model.salePrice = PageValidate.convertStrToDouble(salePrice.Text);
                model.saleArea=PageValidate.convertStrToDouble(saleArea.Text);
                model.saleTotal=PageValidate.convertStrToDouble(saleTotal.Text);
                model.depositMoney = PageValidate.convertStrToDouble(depositMoney.Text);
                model.customerNo = customerNo.Text.Trim();
                model.customerName = customerName.Text.Trim();
                model.cardID = cardID.Text.Trim();
                model.mobileTel = mobileTel.Text.Trim();
                model.workTel = workTel.Text.Trim();
                model.newsAddress = newsAddress.Text.Trim();
                model.zipCode = zipCode.Text.Trim();
                model.reserDate = PageValidate.dateTimeToString(reserDate.Text);
                model.dueDate = PageValidate.dateTimeToString(dueDate.Text);
                // The checkbox is stored as an integer flag, 1 when checked and 0 otherwise.
                if (dueSaleFlag.Checked)
                {
                    model.dueSaleFlag = 1;
                }
                else
                {
                    model.dueSaleFlag = 0;
                }
                model.orderReason = orderReason.Text.Trim();
                model.salePerson =salePerson.Value.ToString();
                model.regPerson ="";
                model.regDate = System.DateTime.Now;
                db.houseSale.InsertOnSubmit(model);

                // A receivable for the deposit under item number 0101, with the deposit amount as
                // the sum owed and the reservation date as its due date.
                AlriLinDB.houseGatheringItems houseGatheringItemsModel = new AlriLinDB.houseGatheringItems();
                houseGatheringItemsModel.rowID = System.Guid.NewGuid();
                houseGatheringItemsModel.businessNo = businessNo.Text.Trim();
                houseGatheringItemsModel.houseNo = houseNo.Text.Trim();
                houseGatheringItemsModel.houseName = houseName.Text.Trim();
                houseGatheringItemsModel.itemNo = "0101";
                houseGatheringItemsModel.itemsName = "预订订金";
                houseGatheringItemsModel.shouldMoney = PageValidate.convertStrToDouble(depositMoney.Text);
                houseGatheringItemsModel.shouldDate = PageValidate.dateTimeToString(reserDate.Text);
                houseGatheringItemsModel.Note = "";
                db.houseGatheringItems.InsertOnSubmit(houseGatheringItemsModel);

             
                // Uses the query-string house number rather than the text box, then sets the first
                // matching unit row to state "03" and links it to this business number.
                var v= db.buildingUnitDetail.Where(p=>p.houseNo==sHouseNo).ToList();
                v[0].houseState = "03";
                v[0].businessNo = businessNo.Text.Trim();

                // The sale, the deposit item and the state change commit together, and any
                // exception is reported as "f" without detail.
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
            // Only parameter "0" saves; any other parameter leaves the callback result unset.
            if (e.Parameter == "0")
            {
                e.Result = save();
            }
        }


    }
}
