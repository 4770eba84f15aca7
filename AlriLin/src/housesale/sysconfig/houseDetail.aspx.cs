/*
 * Lists house records in a DevExpress grid, filtered by project, building name, state, house name,
 * room code, type, area and price. On first load it sets menu item visibility from the menuType
 * query value and fills the three filter combo boxes, each with a leading "全部" entry. On every
 * request, postbacks and callbacks included, refreshOperatorList then builds the SQL from the
 * filters, rebinds grid1 and stores rowCount, which the row handler reads to colour rows.
 * Callbacks set the state of the last selected house, report payment status for a business number,
 * or keep a house number in session. A popup menu toggles grid panels and exports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using AlriLin.Common;
using DBUtility;

namespace AlriLin.housesale.sysconfig
{
    public partial class houseDetail : System.Web.UI.Page
    {

        //楼栋代码
        private string s_projectNo;
        //总的记录总数

        private int rowCount;

        public string[] strp = new string[3];

        /// <summary>
        /// Combo boxes are bound before refreshOperatorList runs, so on first load every filter
        /// reads its "全部" default and the grid shows all permitted houses.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                // Each case shows or hides exactly one menu item. Items[0] is never touched, and
                // an absent or unknown menuType leaves every item as declared in the markup.
                switch (Request.QueryString["menuType"])
                {
                    case "yldj":
                        ASPxMenu1.Items[1].Visible = true;
                        break;
                    case "yldjcx":
                        ASPxMenu1.Items[1].Visible = false;
                        break;
                    case "yddj":
                        ASPxMenu1.Items[2].Visible = true;
                        break;
                    case "yddjcx":
                        ASPxMenu1.Items[2].Visible = false;
                        break;
                    case "rgdj":
                        ASPxMenu1.Items[3].Visible = true;
                        break;
                    case "rgdjcx":
                        ASPxMenu1.Items[3].Visible = false;
                        break;
                    case "xsdj":
                        ASPxMenu1.Items[4].Visible = true;
                        break;
                    case "xsdjcx":
                        ASPxMenu1.Items[4].Visible = false;
                        break;
                    case "htdj":
                        ASPxMenu1.Items[5].Visible = true;
                        break;
                    case "bgdj":
                        ASPxMenu1.Items[6].Visible = true;
                        break;
                    case "gjjdj":
                        ASPxMenu1.Items[7].Visible = true;
                        break;
                    case "gjjdjcx":
                        ASPxMenu1.Items[7].Visible = false;
                        break;
                    case "sydkdj":
                        ASPxMenu1.Items[8].Visible = true;
                        break;
                    case "sydkdjcx":
                        ASPxMenu1.Items[8].Visible = false;
                        break;
                    case "xqdj":
                        ASPxMenu1.Items[9].Visible = true;
                        break;
                    case "xqdjcx":
                        ASPxMenu1.Items[9].Visible = false;
                        break;
                    case "szdj":
                        ASPxMenu1.Items[10].Visible = true;
                        break;
                    case "fpdj":
                        ASPxMenu1.Items[11].Visible = true;
                        break;
                    case "tfdj":
                        ASPxMenu1.Items[12].Visible = true;
                        break;
                    case "mjbc":
                        ASPxMenu1.Items[13].Visible = true;
                        break;
                    case "tcdj":
                        ASPxMenu1.Items[14].Visible = true;
                        break;
                    case "bjfw":
                        ASPxMenu1.Items[15].Visible = true;
                        break;
                }

            using (var db = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    // The project list is filled only when UserEmpID is in session.
                    // refreshOperatorList needs the same key, so without it the grid is never
                    // bound.
                    if (Session["UserEmpID"] != null)
                    {
                        #region 加载项目

                        // The union adds a "00"/"全部" row. Because the result is ordered by
                        // projectNo, SelectedIndex 0 picks "全部" whenever every real project code
                        // sorts after "00".
                        DataSet ds = DBUtility.DbHelperSQL.Query("select projectNo,projectName from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(" + Session["UserEmpID"] + ")) union all select '00','全部' order by projectNo");

                        cmprojectName.DataSource = ds;
                        cmprojectName.DataBind();
                        cmprojectName.SelectedIndex = 0;

                        #endregion
                    }

                    #region 加载楼栋状态
                    // This "全部" entry exists only in the in-memory list; nothing is submitted, so
                    // the houseState table is unchanged.
                    AlriLinDB.houseState lm = new AlriLinDB.houseState();
                    lm.code = "00"; lm.codename = "全部";
                    List<AlriLinDB.houseState> hm = db.houseState.ToList();
                    hm.Add(lm);
                    // Ordering by code puts "00" first when the real codes sort after it, which is
                    // what SelectedIndex 0 relies on.
                    var houseStates = hm.ToList().OrderBy(p => p.code);

                    cmHouseSate.DataSource = houseStates ;
                    cmHouseSate.DataBind();
                    cmHouseSate.SelectedIndex = 0;
                    #endregion

                    #region 加载房屋户型
                    AlriLinDB.codeDictionary cml = new AlriLinDB.codeDictionary();
                    cml.code = "00"; cml.codename = "全部";
                    // Only dictionary rows whose typeName is "楼栋类别" feed the house type filter.
                    List<AlriLinDB.codeDictionary> aaa = db.codeDictionary.Where(p => p.typeName == "楼栋类别").ToList();
                    
                    aaa.Add(cml);
                    var houseTypeS = aaa.ToList().OrderBy(p => p.code);
                    cmHouseType.DataSource = houseTypeS;
                    cmHouseType.DataBind();
                    cmHouseType.SelectedIndex = 0;
                    #endregion
                }
            }

            // This runs on every request, not only the first, so grid1 is rebound and rowCount is
            // set before any row is prepared or callback handled.
            refreshOperatorList();
        }
        //定义刷新功能
        private void refreshOperatorList()
        {

            string s_buildingName = txBuildName.Text;
            //定义当前操作的表格

            using (var n_db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {


                if (Session["UserEmpID"] != null)
                {
                    // The base query limits rows to the projects that fn_projectNo returns for the
                    // session's UserEmpID. Every filter below is appended with " and ".
                    string strSql = "select * from vi_houseDetail where projectNo in (select projectNo from dbo.fn_projectNo(" + Session["UserEmpID"] + "))";

                    // The check uses the displayed Text, but the filter uses the selected Value,
                    // which is the projectNo.
                    if (cmprojectName.Text != "全部")
                    {
                        // Doubling single quotes keeps the value inside the SQL string literal.
                        // For example, a'b becomes 'a''b' in the query.
                        strSql = strSql + " and projectNo='" + cmprojectName.Value.ToString().Replace("'", "''") + "'";
                    }

                    if (s_buildingName != "")
                    {
                        strSql = strSql + " and buildingsName like '%" + s_buildingName.Replace("'", "''") + "%'";
                    }

                    if (cmHouseSate.Text != "全部")
                    {
                        // State is matched by its display name against houseStateName, not by its
                        // code.
                        strSql = strSql + " and houseStateName='" + cmHouseSate.Text.Replace("'", "''") + "'";
                    }
                    if (txHouseName.Text != "")
                    {
                        // Text filters use like '%…%', so "12" matches any house name containing
                        // 12.
                        strSql = strSql + " and houseName like '%" + txHouseName.Text.Replace("'", "''") + "%'";
                    }
                    if (txRoomCode.Text != "")
                    {
                        strSql = strSql + " and roomCode like '%" + txRoomCode.Text.Replace("'", "''") + "%'";
                    }
   
                   
                    if (cmHouseType.Text != "全部")
                    {
                        strSql = strSql + " and houseType ='" + cmHouseType.Value.ToString().Replace("'", "''") + "'";
                    }
                    if (txbuildArea.Text !="")
                    {
                        // Area and price are exact equality matches on the converted number, not
                        // ranges.
                        strSql = strSql + " and buildArea =" + PageValidate.convertStrToDouble(txbuildArea.Text);

                    }
                    if (txsalePrice.Text !="")
                    {
                        strSql = strSql + " and salePrice =" + PageValidate.convertStrToDouble(txsalePrice.Text);

                    }

                    // Rows are sorted by houseNo. rowCount is kept for gridData_HtmlRowPrepared,
                    // which runs later in the same request.
                    DataTable dt = DBUtility.DbHelperSQL.Query(strSql + " order by houseNo ").Tables[0];
                    rowCount = dt.Rows.Count;
                    grid1.DataSource = dt;
                    grid1.DataBind();
                }
            }
           
        }

        protected void gridData_HtmlRowPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableRowEventArgs e)
        {

            // rowCount was set by refreshOperatorList earlier in this request. When it is zero, no
            // colouring is attempted.
            if (rowCount > 0)
            {
                if (e.GetValue("Color") != null)
                {
                   
                        string code = e.GetValue("Color").ToString();

                        #region 总行数大于0的情况
                        //总行数大于0的情况

                        Int32 R, G, B;
                        // The expected format is "#RRGGBB". For example, "#FF8000" gives R=255,
                        // G=128, B=0. The length check runs first, so the substrings never pass
                        // the end. Values that are short or not hex leave the row's default
                        // colour. Characters after the seventh are ignored.
                        if (code.Length < 7
                            || !Int32.TryParse(code.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out R)
                            || !Int32.TryParse(code.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out G)
                            || !Int32.TryParse(code.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out B))
                            return;

                        e.Row.BackColor = Color.FromArgb(R, G, B);
                        #endregion
                    

                }
            }
        }


        //录入预售许可证
        protected void yldj(string strArg)
        {
            //库
            using(var db=new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                //说明选择了相应的记录
                List<object> s_house = (List<object>)grid1.GetSelectedFieldValues("houseNo");
                // With several rows selected, only the last value returned is used.
                if(s_house.Count>0)
                {
                    string s_houseNo = s_house[s_house.Count - 1].ToString();
                    // All unit rows with that houseNo are loaded, and only the first one has its
                    // state changed.
                    List < AlriLinDB.buildingUnitDetail > houseNos = db.buildingUnitDetail.Where(p => p.houseNo == s_houseNo).ToList();
                    //修改状态
                    houseNos[0].houseState = strArg;
                    // The new state is written to buildingUnitDetail at this point.
                    db.SubmitChanges();
                }
                
            }
        }

        /// <summary>
        /// Parameter "1" sets state "01", "2" sets "02", and "0" only refreshes. Any other value
        /// does nothing. The refresh after each update rebinds grid1, because Page_Load bound it
        /// before the state changed.
        /// </summary>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
     
            switch (e.Parameter)
            {
                case "1":
                    //录入预售许可证
                    yldj("01");
                    refreshOperatorList();
                    break;
                case "2":

                    //否决预售许可证
                    yldj("02");
                    refreshOperatorList();
                    break;


                case "0":
                    refreshOperatorList();
                    break;
            }
        }

        /// <summary>
        /// Checks the item "0302" for the business number in e.Parameter. The result is "2" when no
        /// row matches, "1" when totleshouldMoney is greater than totleacceptMoney, and "0"
        /// otherwise, including when both are equal.
        /// </summary>
        protected void ASPxCallback2_Callback1(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (var db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {

                // businessNo is compared as a string, so the parameter must match its text form
                // exactly.
                var s_houseLoans = from p in db.vi_houseLoans
                            where p.businessNo.ToString() == e.Parameter && p.itemNo=="0302"
                                 select p;
                if (s_houseLoans.Count() == 0) 
                { 
                    //不存在
                    e.Result = "2"; 
                }
                else
                {
                    // Of the matching rows, only the first one's totals are compared.
                    var houseLoan =
                    db.vi_houseLoans.Where(p => p.businessNo.ToString() == e.Parameter && p.itemNo == "0302").First();

                    if (houseLoan.totleshouldMoney > houseLoan.totleacceptMoney)
                    {
                        //未收齐
                        e.Result = "1";
                    }
                    else
                    {
                        e.Result = "0";
                    }

                }

                

            
            }

        }

        /// <summary>
        /// Same logic and result codes as ASPxCallback2_Callback1, but for item "0301".
        /// </summary>
        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            using (var db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {

                var s_houseLoans = from p in db.vi_houseLoans
                                   where p.businessNo.ToString() == e.Parameter && p.itemNo == "0301"
                                   select p;
                if (s_houseLoans.Count() == 0) 
                { 
                    //不存在
                    e.Result = "2"; 
                }
                else
                {
                    var houseLoan =
                    db.vi_houseLoans.Where(p => p.businessNo.ToString() == e.Parameter && p.itemNo == "0301").First();

                    if (houseLoan.totleshouldMoney > houseLoan.totleacceptMoney)
                    {
                        //未收齐
                        e.Result = "1";
                    }
                    else
                    {
                        e.Result = "0";
                    }
                }


            }
        }

        /// <summary>
        /// The parameter has the form "key:value", and only the key houseNo is stored, as
        /// Session["houseNo"]. For example, "houseNo:A1" stores "A1", and "houseNo:a:b" stores just
        /// "a".
        /// </summary>
        protected void ASPxCallback4_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            try
            {
                // This local array hides the strp field. A parameter without a colon yields one
                // element, so strp[1] throws, and the empty catch swallows the error.
                string[] strp = e.Parameter.Split(':');

                if (strp[0] == "houseNo")
                    Session[strp[0]] = strp[1];
            }
            catch (Exception)
            {

            }

        }

        protected void gridData_ProcessColumnAutoFilter(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewAutoFilterEventArgs e)
        {

        }
        /// <summary>
        /// Each item name is checked on its own, so one click applies at most the action whose name
        /// matches.
        /// </summary>
        protected void ASPxPopupMenu1_ItemClick(object sender, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            if (e.Item == null)
                return;

            if (e.Item.Name == "trueGroup")
            {
                grid1.Settings.ShowGroupPanel = true;
            }

            if (e.Item.Name == "falseGroup")
            {
                grid1.Settings.ShowGroupPanel = false;
            }

            if (e.Item.Name == "trueFilter")
            {
                grid1.Settings.ShowFilterRow = true;
            }

            if (e.Item.Name == "falseFilter")
            {
                grid1.Settings.ShowFilterRow = false;
            }
            if (e.Item.Name == "exportXLS")
            {
                // The exporters write the grid's data straight into the current response as a
                // downloadable file.
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }
        }


    }
}
