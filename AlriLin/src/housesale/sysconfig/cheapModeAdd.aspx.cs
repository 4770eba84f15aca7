/*
 * Code-behind for a form that adds or edits one cheapMode record. Page_Load reads the mode ("a" to
 * add, "e" to edit) and the record's rowID from the query string on every request. On first load
 * it fills the cheapType combo and, in edit mode, loads the record into the controls. A client
 * callback with parameter "0" then calls savecl, which inserts or updates the record and sends "t"
 * or "f" back to the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxCallback;

namespace AlriLin.housesale.sysconfig
{
    public partial class cheapModeAdd : System.Web.UI.Page
    {
        /// <summary>
        /// Read again from the query string on every request, including callbacks, because savecl
        /// relies on them and page fields do not persist between requests.
        /// </summary>
        private string optType;
        private string s_rowID;
        protected void Page_Load(object sender, EventArgs e)
        {
            optType = Request.QueryString["opt"];
            s_rowID = Request.QueryString["rowID"];
            if (!IsPostBack)
            {
                using (AlriLinDB.RenbeZoDataClassesDataContext DB = new AlriLinDB.RenbeZoDataClassesDataContext())
                {

                    // Takes rows whose typeName is the discount-category literal or empty, ordered
                    // by code; the first one is preselected.
                    var q = from p in DB.codeDictionary
                            where p.typeName == "优惠类别" || p.typeName == ""
                            orderby p.code
                            select p;
                    cheapType.DataSource = q.ToList();
                    cheapType.DataBind();
                    cheapType.SelectedIndex = 0;
                }

                //从表格编辑状态中传递过来的值
                if (optType.ToLower() == "e" && s_rowID != "")
                {
                    // Edit mode fills the controls from the row with this rowID, and if none
                    // matches, the form keeps its defaults. Setting cheapType.Text here overrides
                    // the preselected first item.
                    using (AlriLinDB.RenbeZoDataClassesDataContext DB = new AlriLinDB.RenbeZoDataClassesDataContext())
                    {
                        var q = from p in DB.cheapMode
                                where p.rowID.ToString() == s_rowID
                                select p;
                        List<AlriLinDB.cheapMode> lq = q.ToList();
                        if (lq.Count == 0)
                            return;
                        AlriLinDB.cheapMode mess = lq[0];
                        projectNoComo.Value = mess.projectNo;
                        cheapCode.Text = mess.cheapCode;
                        cheapName.Text = mess.cheapName;
                        cheapType.Text = mess.cheapType;
                        cheapFormula.Text = mess.cheapFormula;

                    }
                }
            }
        }
        protected string savecl()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // Only "a", in any letter case, inserts; every other mode updates the row named by
                // s_rowID.
                if (optType.ToLower() == "a")
                {
                    AlriLinDB.cheapMode Num = new AlriLinDB.cheapMode();
                    Num.rowID = System.Guid.NewGuid();
                    Num.projectNo = projectNoComo.Value.ToString();
                    Num.cheapCode = cheapCode.Text;
                    Num.cheapName = cheapName.Text;
                    Num.cheapType = cheapType.Text;
                    Num.cheapFormula = cheapFormula.Text;
                    db.cheapMode.InsertOnSubmit(Num);
                }
                else
                {
                    var q = from p in db.cheapMode
                            where p.rowID.ToString() == s_rowID
                            select p;

                    List<AlriLinDB.cheapMode> lq = q.ToList();
                    if (lq.Count > 0)
                    {
                        lq[0].projectNo = projectNoComo.Value.ToString();
                        lq[0].cheapCode = cheapCode.Text;
                        lq[0].cheapName = cheapName.Text;
                        lq[0].cheapType = cheapType.Text;
                        lq[0].cheapFormula = cheapFormula.Text;

                    }
                    else
                    {
                        // With nothing to update, "f" is returned without calling SubmitChanges.
                        return "f";
                    }
                }

                try
                {
                    // Returns "t" on a successful write; a database error also gives "f", the same
                    // code as a missing row, so the client cannot tell the two apart.
                    db.SubmitChanges();
                    return "t";
                }
                catch (Exception e)
                {
                    return "f";
                }
            }

        }
        protected void ASPxCallback3_Callback(object source, CallbackEventArgs e)
        {
            // Only parameter "0" saves, and savecl's string becomes the callback result sent to
            // the client; other parameters leave the result unset.
            if (e.Parameter == "0")
            {
                e.Result = savecl();
            }
        }
    }
}
