/*
 * Records money received, or a planned repayment of a debt, for one house-sale business number. On
 * first load, BindData fills the form from the vi_houseGathering view row chosen by the
 * query-string businessNo, and defaults the dates, types and receiving person. ASPxCallback1 looks
 * up a houseGatheringItems row by rowID and returns its key figures as one comma-joined string.
 * ASPxCallback3, given parameter "0", inserts a houseGatheringDetail row built from the posted
 * form and the itemNo and roomNo hidden fields, then returns "t" or "f".
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTabControl;
using DevExpress.Web.ASPxGridLookup;
using DevExpress.Web.ASPxEditors;
using AlriLin.Common;
using AlriLinDB;

namespace AlriLin.housesale.houseGathering
{
    public class houseGatheringOperation : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.HiddenField itemNo;
        protected System.Web.UI.WebControls.HiddenField roomNo;
        protected DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback1;
        protected DevExpress.Web.ASPxCallback.ASPxCallback ASPxCallback3;
        protected DevExpress.Web.ASPxEditors.ASPxListBox ASPxListBox4;
        protected DevExpress.Web.ASPxEditors.ASPxListBox ASPxListBox5;
        protected DevExpress.Web.ASPxEditors.ASPxListBox ASPxListBox6;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox businessNo;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox houseNo;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox houseName;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox acceptDate;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox acceptMoney;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox ASPxTextBox1;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox acceptPerson;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox itemsName;
        protected DevExpress.Web.ASPxEditors.ASPxRadioButtonList acceptType;
        protected DevExpress.Web.ASPxEditors.ASPxRadioButtonList payType;
        protected DevExpress.Web.ASPxEditors.ASPxCheckBox oweFlag;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox oweNote;
        protected DevExpress.Web.ASPxEditors.ASPxDateEdit refundDate;
        protected DevExpress.Web.ASPxEditors.ASPxTextBox Note;
        protected System.Web.UI.WebControls.SqlDataSource LinqDataSource1;
        protected System.Web.UI.WebControls.SqlDataSource list1;
        protected System.Web.UI.WebControls.SqlDataSource LinqDataSource2;
        protected System.Web.UI.WebControls.SqlDataSource list2;
        protected System.Web.UI.WebControls.SqlDataSource list3;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }
        public void BindData()
        {
            // First requires a view row for this business number and throws when none matches.
            string s_businessNo = Request.QueryString["businessNo"];
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                vi_houseGathering v = db.vi_houseGathering.First(p => p.businessNo == s_businessNo);
                businessNo.Text = v.businessNo;
                houseNo.Text = v.houseNo;
                houseName.Text = v.houseName;
                // Both dates default to today, formatted year-month-day.
                acceptDate.Value = DateTime.Now.ToString("yyyy-MM-dd");
                refundDate.Value = DateTime.Now.ToString("yyyy-MM-dd");
                // Both radio lists start on the item whose value is "01". The insert in
                // ASPxCallback3 reads SelectedItem from these lists, so a selection must exist.
                acceptType.Value = "01";
                payType.Value = "01";
                // The label sums up the house's receivable, received and owed amounts as stored in
                // the view.
                ASPxLabel1.Text = "（" + v.houseName + ")应收（元）:" + v.shouleMoney + "已收（元）:" + v.acceptMoney +
                                  "欠款（元）:" + v.owed;
                // The per-payment fields are cleared so that each first load starts a fresh entry.
                acceptMoney.Text = null;
                itemsName.Text = null;
                oweFlag.Checked = false;
                oweNote.Text = null;
                Note.Text = null;
                // Session must hold UserName, because ToString on a missing entry throws.
                acceptPerson.Text = Session["UserName"].ToString();
            }
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {

            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                // e.Parameter is an item rowID compared as text. The item row and its business
                // view row must both exist, because First throws otherwise.
                var obj = db.houseGatheringItems.First(p => p.rowID.ToString() == e.Parameter);
                vi_houseGathering v =
                    db.vi_houseGathering.First(p => p.businessNo == obj.businessNo);
                // The result always has five comma-separated fields: shouldMoney, itemsName, owed,
                // itemNo, and roomCode. For item "0109" the last field is empty, for example
                // "500,Fee,200,0109," versus "500,Fee,200,0102,A101" for other items.
                if (obj.itemNo == "0109")
                {
                    e.Result = obj.shouldMoney + "," + obj.itemsName + "," + v.owed + "," + obj.itemNo + ",";
                }
                else
                {
                    // For items other than "0109", a houseSale row must exist for the same
                    // business number.
                    houseSale sl = db.houseSale.First(p => p.businessNo == obj.businessNo);
                    e.Result = obj.shouldMoney + "," + obj.itemsName + "," + v.owed + "," + obj.itemNo + "," +
                               sl.roomCode;
                }
            }
        }

        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Only parameter "0" inserts anything. Any other parameter leaves e.Result unset.
            if (e.Parameter == "0")
            {
                using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
                {
                    houseGatheringDetail model = new houseGatheringDetail();
                    model.rowID = Guid.NewGuid();
                    // Two record shapes are saved. With the owing box checked, only a repayment
                    // note, the keys and the refund date are stored, and the payment fields stay
                    // unset. Otherwise a full payment row is stored without any note or refund
                    // date.
                    if (oweFlag.Checked)
                    {
                        // The note joins the receiving person, the refund date and the entered
                        // amount text around fixed wording, so the amount is stored only as text
                        // here.
                        model.oweNote = acceptPerson.Text.Trim() + "计划" + refundDate.Date.ToString() + "前付欠款:" + acceptMoney.Text.Trim();
                        model.businessNo = businessNo.Text.Trim();
                        model.houseNo = houseNo.Text.Trim();
                        model.roomNo = roomNo.Value;
                        // The refund date is saved as DateTime.ToString text, so its format
                        // follows the server's current culture.
                        model.refundDate = refundDate.Date.ToString();
                    }
                    else
                    {
                        PageValidate pageValidate = new PageValidate();
                        model.acceptDate = acceptDate.Text;
                        // The amount text is converted to a double by the static
                        // convertStrToDouble before it is stored.
                        model.acceptMoney = PageValidate.convertStrToDouble(acceptMoney.Text.Trim());
                        model.acceptPerson = acceptPerson.Text.Trim();
                        model.acceptType = acceptType.SelectedItem.Value.ToString();
                        model.businessNo = businessNo.Text.Trim();
                        model.houseName = houseName.Text.Trim();
                        model.houseNo = houseNo.Text.Trim();
                        model.itemsName = itemsName.Text.Trim();
                        model.itemNo = itemNo.Value;
                        model.roomNo = roomNo.Value;
                        model.Note = Note.Text.Trim();
                        model.payType = payType.SelectedItem.Value.ToString();
                    }
                    // Exactly one detail row is inserted per callback. Any error during
                    // SubmitChanges turns into the result "f".
                    db.houseGatheringDetail.InsertOnSubmit(model);
                    try
                    {
                        db.SubmitChanges();
                        e.Result = "t";
                    }
                    catch (Exception ex)
                    {
                        e.Result = "f";
                    }
                }
            }
        }
    }
}
