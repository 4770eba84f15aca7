/*
 * Edits a remidRule record chosen by the "rowID" query value. Page_Load reads the query values on
 * every request, and on the first request it fills the form with the matching rule. The client
 * callback with parameter "0" writes the form back to that rule. It returns the rowID on success
 * or "f" when the rule is missing or saving fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxCallback;
using DevExpress.Web.ASPxEditors;

namespace AlriLin.housesale.sysconfig
{
    public partial class remidRuleAdd : System.Web.UI.Page
    {

        /// <summary>
        /// These are filled at the top of every request, including callbacks, so Button_save_Click
        /// sees the same rowID as the first load.
        /// </summary>
        string optType;
        string typeName;
        string rowID;

        protected void Page_Load(object sender, EventArgs e)
        {
            optType = Request.QueryString["opt"];
            typeName = Request.QueryString["typeName"];

            rowID = Request.QueryString["rowID"];

            // The form is loaded only on the first request, so that callbacks do not overwrite
            // what the user typed.
            if (!IsPostBack)
            {
                using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
                {
                    // The rule is matched by the string form of its Guid, and a missing rowID
                    // finds nothing.
                    AlriLinDB.remidRule obj = db.remidRule.Where<AlriLinDB.remidRule>(p => p.rowID.ToString()==rowID).FirstOrDefault();
                    if (obj == null)
                        return;
                    ruleCode.Text = obj.ruleCode;
                    ruleFormula.Text = obj.ruleFormula;
                    ruleName.Text = obj.ruleName;
                    Note.Text = obj.Note;
                }


            }
        }




        /// <summary>
        /// Only parameter "0" saves, and any other value leaves e.Result unset.
        /// </summary>
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            string flag = e.Parameter;
            if (flag == null)
            { }
            else if (flag == "0")
            {
                //保存时调用

                e.Result = Button_save_Click();


            }
        }



        /// <summary>
        /// There is no insert path here: if no rule matches rowID, nothing is created and "f" is
        /// returned.
        /// </summary>
        protected string Button_save_Click()
        {
            bool blTemp = false;

          

            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                List<AlriLinDB.remidRule> obj1 = db.remidRule.Where<AlriLinDB.remidRule>(p => p.rowID.ToString() == rowID).ToList();
                // When several rows match, only the first is changed.
                if (obj1.Count()>0)
                {
                    obj1[0].ruleCode = ruleCode.Text;
                    obj1[0].ruleFormula = ruleFormula.Text;
                    obj1[0].ruleName = ruleName.Text;
                    obj1[0].Note = Note.Text;
                    try
                    {
                        db.SubmitChanges();
                        blTemp = true;
                        // The saved rule's key is echoed back so the client can tell success from
                        // "f".
                        return obj1[0].rowID.ToString();

                    }
                    catch (Exception)
                    {
                        blTemp = false;
                        return "f";

                    }
                }

                return "f";
            }

        }


    }
}
