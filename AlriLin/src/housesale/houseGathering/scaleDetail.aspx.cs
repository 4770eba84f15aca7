/*
 * Computes a commission for each sale selected in the first grid and saves it as a commission
 * detail record. The button handler reads the selected key values and calls GetrewardMoneySave
 * once per key. That method loads the sale's view row, passes its bonus formula and amounts to
 * stringsql, which substitutes the values and has the database evaluate the expression. It then
 * inserts the detail row, sets the sale's PushMoneyFlag and rebinds the grid. Each key gets its
 * own data context, so a failed key shows an alert and the loop goes on to the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlriLinDB;
using DevExpress.Web.ASPxTabControl;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using AlriLin.Common;
using System.Text.RegularExpressions;

namespace AlriLin.housesale.houseGathering
{
    public class scaleDetail : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.LinqDataSource tab1_list;
        protected System.Web.UI.WebControls.LinqDataSource tab2_list;
        protected ASPxPageControl ASPxPageControl1;
        protected ASPxButton ASPxButton2;
        protected ASPxGridView ASPxGridView1;
        protected ASPxGridView ASPxGridView2;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void ASPxButton1_Click(object sender, EventArgs e)
        {
            // Key values of the checked rows only; with none selected the loop does nothing.
            List<object> aList = this.ASPxGridView1.GetSelectedFieldValues(this.ASPxGridView1.KeyFieldName);
            for (var i = 0; i < aList.Count; i++)
                GetrewardMoneySave(aList[i].ToString());
        }

        protected void GetrewardMoneySave(string businessNo)
        {
           
            // Disposed in the finally block whether the save succeeds or throws.
            RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext();
            try
            {
              
                // ToList()[0] throws when no view row matches; the catch turns that into the alert
                // and nothing is saved.
                vi_scaleDetail scaleDetailModel = db.vi_scaleDetail.Where(p => p.businessNo.ToString() == businessNo).ToList()[0];//提成项目
                AlriLinDB.scaleDetail scaledetail = new AlriLinDB.scaleDetail();//提成详细表
                
                // If this list is empty, the index at the flag update throws before SubmitChanges,
                // so the new detail row is not saved either.
                List<houseSale> houseSaleModel = db.houseSale.Where(p => p.businessNo.ToString() == businessNo).ToList();//个人资料
           
                scaledetail.alreadyMoney = scaleDetailModel.alreadyMoney;
                scaledetail.businessNo = scaleDetailModel.businessNo;
                scaledetail.cardID = scaleDetailModel.cardID;
                scaledetail.cumtomerName = scaleDetailModel.customerName;
                scaledetail.cumtomerNo = scaleDetailModel.customerNo;
                scaledetail.houseName = scaleDetailModel.houseName;
                scaledetail.houseNo = scaleDetailModel.houseNo;
                scaledetail.housePrice = AlriLin.Common.PageValidate.convertStrToDouble(scaleDetailModel.housePrice.ToString());
                scaledetail.regDate = DateTime.Now;
                scaledetail.releasFlag = 1;
                scaledetail.rewardMoney = AlriLin.Common.PageValidate.convertStrToDouble(stringsql(scaleDetailModel.bonusFormula.ToString(), scaleDetailModel.shouldMoney.ToString(),
                    scaleDetailModel.housePrice.ToString(), scaleDetailModel.saleArea.ToString()));//重新计算数值
                // Example: a reward of 3000 on a shouldMoney of 100000 gives a ratio of 0.03.
                scaledetail.rewardScale = scaledetail.rewardMoney / scaleDetailModel.shouldMoney;//计算提成 比例
                scaledetail.rowID = Guid.NewGuid();
                scaledetail.salePerson = scaleDetailModel.empName;
                scaledetail.shouldMoney = scaleDetailModel.shouldMoney;
                // The change goes through the same SubmitChanges call as the insert.
                houseSaleModel[0].PushMoneyFlag = 1;
                
                db.scaleDetail.InsertOnSubmit(scaledetail);
                db.SubmitChanges();
                // Rebinds after each saved key so the grid shows the updated rows.
                this.ASPxGridView1.DataBind();
                    
            }
            catch(Exception)
            {
                // The key is fixed, so several failures in one postback register only one alert.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "saveError", "alert('提成保存失败');", true);
            }
            finally
            {
                if (db != null)
                    db.Dispose();
            }
         
        }







        //计算提成金额
        protected string stringsql(string bonusFormula, string shouldMoney, string housePrice, string houseArea)
        {
            string strRewarMoney;
            // Each placeholder token is replaced by its value as text. For example, if the formula
            // is the total token followed by *0.03 and shouldMoney is 100000, the expression
            // becomes 100000*0.03 and the query returns 3000.
            string stringsql = bonusFormula.Replace("总金额", shouldMoney);

             stringsql = stringsql.Replace("单价", housePrice);

             stringsql = stringsql.Replace("面积", houseArea);

             // The expression may hold only word characters, whitespace and the listed operator,
             // comparison and bracket characters, and must not contain the whole word select in
             // any case; otherwise an ArgumentException reaches the caller's catch.
             if (!Regex.IsMatch(stringsql, @"^[\w\s\.\+\-\*/%\(\),<>=]+$") || Regex.IsMatch(stringsql, @"\bselect\b", RegexOptions.IgnoreCase))
                 throw new ArgumentException("bonusFormula");
            

            // Takes the numValue column of the first row as text; the caller parses it to a
            // double.
            strRewarMoney = DBUtility.DbHelperSQL.Query("select " + stringsql +  " as numValue").Tables[0].Rows[0]["numValue"].ToString();


            return strRewarMoney;
        }



    }
}
