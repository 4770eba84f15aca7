/*
 * Records a payment received against one loan item of a house sale. Page_Load reads the item,
 * business and house numbers from the query string on every request, because private fields do not
 * survive between requests. On the first load, DataBindtext fills the totals from the loan view
 * and the house detail. A client callback with parameter "0" runs save, which inserts a
 * gathering-detail row and sends "t" or "f" back to the client.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Runtime.Serialization.Json;
using AlriLinDB;


namespace AlriLin.housesale.houseGathering
{
    public partial class reserveLoans : System.Web.UI.Page
    {
        /// <summary>
        /// These fields are set in Page_Load and read by both DataBindtext and save, so they hold
        /// values only after Page_Load has run for the current request.
        /// </summary>
        private string sitemNo;
        private string sitemName;
        private string sBussionNo;
        private string shouseNO;
        protected void Page_Load(object sender, EventArgs e)
        {
            sitemNo = Request.QueryString["itemNo"];
            sBussionNo = Request.QueryString["bussionNo"];
            shouseNO = Request.QueryString["houseNO"];
            if (!IsPostBack)
            {
                DataBindtext();

            }

        }

    
        //数据绑定
        private void DataBindtext()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext dataContext = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // ToList()[0] takes the first match and throws ArgumentOutOfRangeException when no
                // row has this business and item number. The house lookup below behaves the same
                // way.
                vi_houseLoans vihouselo = dataContext.vi_houseLoans.Where(p => p.businessNo.ToString() == this.sBussionNo && p.itemNo.ToString() == this.sitemNo).ToList()[0];
                houseDetail houseD = dataContext.houseDetail.Where(p => p.houseNo.ToString() == this.shouseNO).ToList()[0];


                houseName.Text = houseD.houseName.ToString();
                totleShouldMoney.Text = vihouselo.totleshouldMoney.ToString();
                totleAcceptMoney.Text = vihouselo.totleacceptMoney.ToString();
                // The outstanding amount is formatted to two decimals: a total due of 1000.5 minus
                // 400 accepted gives "600.50".
                owed.Text = Convert.ToDouble(vihouselo.totleshouldMoney - vihouselo.totleacceptMoney).ToString("f2");
                acceptMoneyDate.Value = System.DateTime.Now;
            }
        }
        //保存
        protected string save()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext dataContext = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                AlriLinDB.houseGatheringDetail njLayout = new AlriLinDB.houseGatheringDetail();
                houseDetail houseD = dataContext.houseDetail.Where(p => p.houseNo.ToString() == this.shouseNO).ToList()[0];

                // A fresh GUID gives each receipt its own key, so repeated saves add new rows
                // rather than collide.
                njLayout.rowID = System.Guid.NewGuid();
                
                njLayout.acceptDate = acceptMoneyDate.Text;
                // double.Parse throws FormatException on empty or non-numeric input, and this line
                // runs before the try, so that error does not become "f".
                njLayout.acceptMoney = double.Parse(acceptMoney.Text.Trim());
                njLayout.businessNo = this.sBussionNo;
                njLayout.houseNo=this.shouseNO;
                njLayout.houseName=houseName.Text;
                njLayout.roomNo = houseD.roomCode;
                njLayout.acceptType = "05";
                njLayout.payType = "01";
                // The item name is fetched again here. This lookup compares the columns directly,
                // while DataBindtext compares their string forms.
                this.sitemName = dataContext.vi_houseLoans.Where(p => p.businessNo == this.sBussionNo && p.itemNo == this.sitemNo).ToList()[0].itemsName;
                njLayout.itemsName = this.sitemName;
                njLayout.itemNo= this.sitemNo;
                njLayout.Note=acceptVouchers.Text;

                dataContext.houseGatheringDetail.InsertOnSubmit(njLayout);
                try
                {
                    dataContext.SubmitChanges();
                    // Rebinding after the insert refreshes the totals held by the server controls.
                    DataBindtext();
                    return "t";
                }
                catch
                {
                    // Any failure in SubmitChanges reaches the client only as "f"; the exception
                    // itself is discarded.
                    return "f";
                }
            }
        }
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            //e.Result 返回客户端
            if (e.Parameter == "0")
            {
                // Only parameter "0" saves; any other value leaves e.Result unset.
                e.Result=save();
                
            }
        }

    }
}
