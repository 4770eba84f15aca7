/*
 * Lets a user add or edit a VIP record for a property customer. Page_Load reads the mode and row
 * id from the query string on every request, fills the salesperson list and, in "e" mode, fills
 * the form from the stored record. The client calls ASPxCallback1 to get the chosen project's
 * customers as JavaScript array text. It calls ASPxCallback2 with "0" to run save, which inserts
 * (mode "a") or updates the record and returns "t" or "f". In add mode, save also sets the
 * customer's VIP code and may queue a gathering item; all pending changes go to the database in
 * one SubmitChanges call.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlriLin.Common;

namespace AlriLin.housesale.customer
{
    /// <summary>
    /// 新增楼盘客户VIP信息进行编辑
    /// </summary>
    public partial class VIPAdd11 : System.Web.UI.Page
    {
        /// <summary>
        /// Mode from the "opt" query value: "a" means insert in save, "e" means prefill in
        /// Page_Load. In save, any value other than "a" takes the update path.
        /// </summary>
        private string optType;
        /// <summary>
        /// The VIP record's key as query text; it is matched against the string form of the stored
        /// Guid.
        /// </summary>
        private string rowID;

        #region Page

        protected void Page_Load(object sender, EventArgs e)
        {
            // These run before the IsPostBack check, so both fields are filled again on every
            // request, callbacks included, before the callback handlers reach save.
            optType = Request.QueryString["opt"];
            rowID = Request.QueryString["rowID"];
            if (!IsPostBack)
            {
                using (var dtsource = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    //加载团队成员
                    var emps = dtsource.empManage.ToList();
                    // The salesperson combo is bound only on first load; later it keeps its items
                    // through the page state.
                    cm_salePerson.DataSource = emps;
                    cm_salePerson.DataBind();

                    if (optType.ToLower() == "e" && rowID.ToString() != "")
                    {
                        // Compares the Guid's string form with the raw query text, so the text
                        // must match that form exactly.
                        var vipDetial = dtsource.VIPDetial.Where(p => p.rowID.ToString() == rowID).FirstOrDefault();
                        if (vipDetial == null)
                        {
                            // An unknown rowID leaves the form empty rather than raising an error.
                            return;
                        }
                        customerNo.Text = vipDetial.customerNo;
                        ASPxTxtB_cardID.Text = vipDetial.cardID;
                        ASPxTxtB_newsAddress.Text = vipDetial.newsAddress;
                        ASPxTxtB_zipCode.Text = vipDetial.zipCode;
                        ASPxTxtB_mobileTel.Text = vipDetial.mobileTel;
                        ASPxTxtB_workTel.Text = vipDetial.workTel;
                        ASPxTxtB_VIPNo.Text = vipDetial.VIPNo;
                        // Dates are stored as strings; an empty string is skipped so the date
                        // editor stays blank instead of getting a parsed value.
                        if (vipDetial.effecDate != null && vipDetial.effecDate != "")
                        {
                            ASPxDateE_effecDate.Value = PageValidate.stringToDateTime(vipDetial.effecDate);
                        }
                        if (vipDetial.signingDate != null && vipDetial.signingDate != "")
                        {
                            ASPxDateE_signingDate.Value = PageValidate.stringToDateTime(vipDetial.signingDate);
                        }

                        ASPxTxtB_saleMoney.Text = vipDetial.saleMoney.ToString();
                        ASPxMemo_Note.Text = vipDetial.Note;
                        cm_salePerson.Value = vipDetial.salePerson;
                        // The stored saleReason is put back into the customer source combo; save
                        // reads it from that combo's Text.
                        ASPxCmB_customerSource2.Value = vipDetial.saleReason;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 如果是新增：在数据库中增加一条VIP记录，更新客户的VIP编号，VIP金额不为0时增加一条收款项。
        /// 如果是修改：通过rowID进行检索，如果检索有数据，则进行update。
        /// 保存成功返回"t"，失败返回"f"
        /// </summary>
        /// <returns></returns>
        protected string save()
        {
            string s_customerNo = customerNo.Text.Trim();
            string customerName = customerNameComo.Text.Trim();
            string cardID = ASPxTxtB_cardID.Text.Trim();
            string newsAddress = ASPxTxtB_newsAddress.Text.Trim();
            string zipCode = ASPxTxtB_zipCode.Text.Trim();
            string mobileTel = ASPxTxtB_mobileTel.Text.Trim();
            string workTel = ASPxTxtB_workTel.Text.Trim();
            string VIPNo = ASPxTxtB_VIPNo.Text.Trim();
            // A blank date editor leaves the stored date as null, not an empty string.
            String effecDate = null;
            if (ASPxDateE_effecDate.Text != null && ASPxDateE_effecDate.Text != "")
            {
                effecDate = PageValidate.dateTimeToString(ASPxDateE_effecDate.Text);
            }
            string signingDate = null;
            if (ASPxDateE_signingDate.Text != null && ASPxDateE_signingDate.Text != "")
            {
                signingDate = PageValidate.dateTimeToString(ASPxDateE_signingDate.Text);
            }

            string saleMoney = ASPxTxtB_saleMoney.Text.Trim();
            string Note = ASPxMemo_Note.Text.Trim();
            string salePerson = Convert.ToString(cm_salePerson.Value);
            string saleReason = ASPxCmB_customerSource2.Text;

            using (var dtsource = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // Comparison ignores case, so "A" also inserts.
                if (optType.ToLower() == "a")
                {
                    var ct = new AlriLinDB.VIPDetial();
                    // New records get a fresh Guid key; later edits find the record through this
                    // key.
                    ct.rowID = Guid.NewGuid();
                    ct.customerNo = s_customerNo;
                    ct.customerName = customerName;
                    ct.cardID = cardID;
                    ct.newsAddress = newsAddress;
                    ct.zipCode = zipCode;
                    ct.mobileTel = mobileTel;
                    ct.workTel = workTel;
                    ct.VIPNo = VIPNo;
                    ct.effecDate = effecDate;
                    // An empty amount leaves saleMoney at its default. A non-numeric one makes
                    // save return "f" before anything is queued or submitted.
                    if (saleMoney != "")
                    {
                        double saleMoneyValue;
                        if (!double.TryParse(saleMoney, out saleMoneyValue))
                        {
                            return "f";
                        }
                        ct.saleMoney = saleMoneyValue;
                    }
                    ct.Note = Note;
                    ct.salePerson = salePerson;
                    ct.signingDate = signingDate;
                    ct.saleReason = saleReason;

                    dtsource.VIPDetial.InsertOnSubmit(ct);

                    // Only the first customer with this number gets the new VIP code; with no
                    // match, no customer is changed and the VIP row is still inserted.
                    var costumer = dtsource.costumerDetail.Where(p => p.customerNo.ToString() == s_customerNo).ToList();
                    if (costumer.Count > 0)
                    {
                        //更改客户VIP编号
                        costumer[0].VIPCode = VIPNo;
                    }
                    // A gathering item is queued only for a nonzero amount; it reuses the VIP
                    // number as business number and the customer number as house number.
                    if (ct.saleMoney != 0)
                    {
                        var g = new AlriLinDB.houseGatheringItems();
                        g.rowID = Guid.NewGuid();
                        g.businessNo = VIPNo;
                        g.houseNo = s_customerNo;
                        g.houseName = customerName;
                        g.itemNo = "0109";
                        g.itemsName = "VIP金额";
                        // The amount is converted a second time from the same text with
                        // PageValidate.convertStrToDouble, not taken from ct.saleMoney.
                        g.shouldMoney = PageValidate.convertStrToDouble(saleMoney);
                        g.shouldDate = signingDate;
                        dtsource.houseGatheringItems.InsertOnSubmit(g);
                    }
                }
                else
                {
                    // If no record matches rowID, nothing is changed, yet SubmitChanges still runs
                    // and save returns "t".
                    var h = dtsource.VIPDetial.Where(p => p.rowID.ToString() == rowID).ToList();
                    if (h.Count > 0)
                    {
                        h[0].customerNo = s_customerNo;
                        h[0].customerName = customerName;
                        h[0].cardID = cardID;
                        h[0].newsAddress = newsAddress;
                        h[0].zipCode = zipCode;
                        h[0].mobileTel = mobileTel;
                        h[0].workTel = workTel;
                        h[0].VIPNo = VIPNo;
                        h[0].effecDate = effecDate;
                        // Unlike the add path, the amount is not checked with TryParse here;
                        // convertStrToDouble alone decides the stored value.
                        h[0].saleMoney = PageValidate.convertStrToDouble(saleMoney);
                        h[0].Note = Note;
                        h[0].salePerson = salePerson;
                        h[0].signingDate = signingDate;
                        h[0].saleReason = saleReason;
                    }
                }
                // Every insert and update queued above is sent by this one call; any exception
                // from it becomes "f" for the client.
                try
                {
                    dtsource.SubmitChanges();
                    return "t";
                }
                catch (Exception)
                {
                    return "f";
                }
            }
        }

        /// <summary>
        /// 按所选项目加载客户列表
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (var db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                //找出数据库中存在的
                var costumers = db.costumerDetail.Where(p => p.projectNo ==
                    projectNoComo.Value.ToString()).ToList();
                var costumers_o = costumers.OrderBy(p => p.customerNo);
                // The result looks like [[['name','sex','id'],'no'],...], ordered by customer
                // number; with no customers it is "[]".
                var str = "[";
                var i = 0;
                foreach (var p in costumers_o)
                {

                    // A comma goes before every entry except the first, so the array text has no
                    // trailing comma.
                    str += (i == 0) ? "" : ",";
                    str += "[['" + jsText(p.customerName) + "','" + jsText(p.sexName) + "','" + jsText(p.cardID) + "'],'" + jsText(p.customerNo) + "']";
                    i++;
                }
                str += "]";
                e.Result = str;
            }
        }

        private static string jsText(object value)
        {
            // Null becomes an empty string, and JavaScriptStringEncode escapes quotes and
            // backslashes so that each value stays inside its single-quoted literal.
            return HttpUtility.JavaScriptStringEncode(Convert.ToString(value));
        }

        /// <summary>
        /// VIP保存
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void ASPxCallback2_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Only parameter "0" saves; any other parameter leaves e.Result unset.
            if (e.Parameter == "0")
            {
                e.Result = save();
            }
        }
    }
}
