/*
 * Adds or edits one otherTaxDetail record from a form of DevExpress editors, and every server
 * action arrives through ASPxCallback3. Page_Load reads the opt and rowID query values into fields
 * on each request. On the first load in "e" mode it also fills the editors from the record whose
 * rowID matches. Callback "0" saves through savecl and returns "t" or "f" to the client. Callback
 * "1" returns the pay modes of the chosen project as a delimited string for the mode list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using AlriLinDB;
using System.Text;
using System.Linq;


namespace AlriLin.housesale.sysconfig
{
    public partial class otherTaxDetailAdd : System.Web.UI.Page
    {
        private string optType = "";  //操作模式，新增，查看，修改
        private string s_rowID = "";  //唯一标识
        private string s_projectNo = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // These are read on every request, callbacks included, because savecl depends on
            // optType and s_rowID and page fields are not kept between requests.
            optType = Request.QueryString["opt"];
            s_rowID = Request.QueryString["rowID"];


            // Editors are filled only on the first request, so values the user has typed are not
            // overwritten on postback.
            if (!IsPostBack)
            {
                if ((optType.ToLower() == "e") && s_rowID != "")
                {
                    using (RenbeZoDataClassesDataContext bllDataClass = new RenbeZoDataClassesDataContext())
                    {
                        // rowID holds a Guid and is compared through its string form with the
                        // query value; if nothing matches, the form stays empty.
                        AlriLinDB.otherTaxDetail dtlInfo = bllDataClass.otherTaxDetail.Where(p => p.rowID.ToString ()== this.s_rowID).FirstOrDefault();
                        if (dtlInfo == null)
                            return;

                        this.projectNoComo.Value = dtlInfo.projectNo;
                        // Only the mode code is loaded into modeName1 here; savecl later takes the
                        // mode name from this combo's visible text.
                        this.modeName1.Value = dtlInfo.modeCode;
                        this.feeCode.Text = dtlInfo.feeCode;
                        this.feeName.Text = dtlInfo.feeName;
                        this.feeNote.Text = dtlInfo.feeNote;
                        this.feeFormula.Text = dtlInfo.feeFormula;
                        this.feeUnit.Text = dtlInfo.feeUnit;

                    }
                }
            }

        }

       #region "操作方法"
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
          protected string savecl()
        {
            using (RenbeZoDataClassesDataContext bllDataClass = new RenbeZoDataClassesDataContext())
            {

                // Any opt other than "a" is treated as an edit of the row named by s_rowID.
                if (optType .ToLower ()== "a")  //新增
                {
                    AlriLinDB.otherTaxDetail detail = new AlriLinDB.otherTaxDetail();
                    // A new Guid is made on each add, so saving twice inserts two separate rows
                    // even when all fields are the same.
                    detail.rowID = Guid.NewGuid();
                    // The combos' values supply the stored project number and mode code, while
                    // modeName is copied from the combo's visible text.
                    detail.projectNo = this.projectNoComo.Value.ToString();
                    detail.modeCode = this.modeName1.Value.ToString();
                    detail.modeName = this.modeName1.Text;
                    detail.feeCode = this.feeCode.Text.Trim();
                    detail.feeName = this.feeName.Text.Trim();
                    detail.feeNote = this.feeNote.Text.Trim();
                    detail.feeFormula = this.feeFormula.Text.Trim();
                    detail.feeUnit = this.feeUnit.Text.Trim();
                    
                    bllDataClass.otherTaxDetail.InsertOnSubmit(detail);

                    // A failed insert is reported to the client as "f" rather than thrown, so the
                    // callback still gets an answer.
                    try {
                        bllDataClass.SubmitChanges();
                        return "t";                    
                    }
                    catch
                    {
                        return "f";                   
                    }

                }
                else //修改
                {
                    // The row is loaded into this same context so that the assignments below are
                    // tracked and written by SubmitChanges.
                    AlriLinDB.otherTaxDetail detail = bllDataClass.otherTaxDetail.Where(p => p.rowID.ToString() == this.s_rowID).ToList().FirstOrDefault();

                    if (detail != null)
                    {
                        detail.projectNo = this.projectNoComo.Value.ToString();
                        detail.modeCode = this.modeName1.Value.ToString();
                        detail.modeName = this.modeName1.Text;
                        detail.feeCode = this.feeCode.Text.Trim();
                        detail.feeName = this.feeName.Text.Trim();
                        detail.feeNote = this.feeNote.Text.Trim();
                        detail.feeFormula = this.feeFormula.Text.Trim();
                        detail.feeUnit = this.feeUnit.Text.Trim();
                        bllDataClass.SubmitChanges();
                    }
                    else
                    {
                        // If no row has this rowID, "f" is returned and nothing is written.
                        return "f";
                    }

                    try
                    {
                        bllDataClass.SubmitChanges();
                        return "t";
                    }
                    catch (Exception)
                    {
                        return "f";
                    }



                }

               
            }
            
            
            
           
        }
        #endregion
  
        #region  "Web控件客户端事件"

        protected void ASPxCallback3_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Parameter "0" saves and answers "t" or "f", and "1" answers with the pay-mode list;
            // any other parameter leaves the result unset.
            if (e.Parameter == "0")        //保存数据
            {
                e.Result = savecl();
            }
            else if(e.Parameter=="1")
            {
                using (RenbeZoDataClassesDataContext bllDataClass = new RenbeZoDataClassesDataContext())
                {
                    // Pay modes are filtered in the database by the project currently selected in
                    // the combo, then sorted by modeCode in memory.
                    var paymodeQuery = bllDataClass.payMode.Where(p => p.projectNo == this.projectNoComo.Value.ToString()).ToList();
                    var paymode = from p in paymodeQuery orderby p.modeCode ascending select p;
                    StringBuilder sb = new StringBuilder("");
                    int i = 0;
                    foreach (var r in paymode)
                    {
                        // Entries are joined by "{|}", with name and code separated by "[|]"; e.g.
                        // modes A/01 and B/02 give "A[|]01{|}B[|]02", and no modes give an empty
                        // string.
                        sb.Append(i.Equals(0) ? "" : "{|}");
                        sb.Append(r.modeName + "[|]" + r.modeCode);
                        i++;
                    }


                    e.Result = sb.ToString();
                }
                
            }

        }
        #endregion
    }
}
