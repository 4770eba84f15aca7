/*
 * Handles commands sent by the client through ASPxCallback1 against two grids. Parameter "2"
 * deletes the codeDictionary row whose rowID matches the last key selected in ASPxGridView2.
 * Parameter "4" sets the Password of the T_Operator whose EmpID matches the last key selected in
 * ASPxGridView1 to "000000". Parameter "0" calls refreshOperatorList. Each action opens its own
 * data context and commits at once, and any other parameter does nothing.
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
using DevExpress.Web.ASPxEditors;
using DevExpress.Data.Linq;
using System.Collections.Generic;
using AlriLin.Common;
using DevExpress.Web;
using AlriLinDB;

namespace AlriLin.housesale.sysconfig
{
    public partial class dictManager : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Has an empty body, so callback "0" returns without changing anything.
        /// </summary>
        private void refreshOperatorList()
        {
        }
        protected void deleteRow()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // GetSelectedFieldValues gives one rowID per selected row, but only the last one
                // is used, so with three rows selected only the third is deleted.
                List<object> entityCodes = ASPxGridView2.GetSelectedFieldValues("rowID") as List<object>;
                if (entityCodes.Count > 0)
                {
                    string s_rowID = entityCodes[entityCodes.Count-1].ToString();
                    // The key is compared as a string through ToString in the query; if no row
                    // matches, the method returns without submitting.
                    AlriLinDB.codeDictionary cd = db.codeDictionary.Where((p) => p.rowID.ToString() == s_rowID).FirstOrDefault();
                    if (cd == null)
                        return;
                    db.codeDictionary.DeleteOnSubmit(cd);
                    db.SubmitChanges();
                }
            }
        }
        protected void iniPwd()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                List<object> entityCodes = ASPxGridView1.GetSelectedFieldValues("empid") as List<object>;
                if (entityCodes.Count > 0)
                {
                    string s_empid = entityCodes[entityCodes.Count-1].ToString();
                    // Only the first matching operator is changed; if no operator matches, logs[0]
                    // throws ArgumentOutOfRangeException.
                    List<T_Operator> logs = db.T_Operator.Where((p) => p.EmpID.ToString() == s_empid).ToList();
                    logs[0].Password = "000000";
                    db.SubmitChanges();
                }
            }
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            string parameter = e.Parameter;
            // A null parameter is ignored rather than reaching the switch.
            if (parameter == null) return;
            switch (parameter)
            {
                case "2":
                    deleteRow();
                    break;
                case "4":
                    iniPwd();
                    break;
                case "0": refreshOperatorList(); break; ;
            }
        }
    }
}
