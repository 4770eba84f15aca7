/*
 * Lists the operators available to the signed-in employee by running pro_operatorList with
 * Session["UserEmpID"], and rebinds grid1 on every request. ASPxCallback1 chooses an action from
 * its parameter: "2" deletes an operator and its project links, "4" resets its password, and "0"
 * refreshes the list. The delete and reset actions act on the last selected grid row.
 * ASPxPopupMenu1 shows or hides the grid's group panel and filter row, and exports the grid to XLS
 * or PDF through gridExport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using DevExpress.Web;
using DevExpress.Web.ASPxButton;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxDateEditors;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.ASPxUploadControl;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq.Helpers;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.Web.Data;

using DBUtility;
using System.Data;
using System.Data.SqlClient;
using AlriLinDB;
using DrateNor;
using System.Security.Cryptography;

namespace AlriLin.power
{
    public partial class operatorSet : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding runs on every request, postbacks and callbacks included, so the grid already
            // has data when the callback handlers read the selection and when an export writes it.
            refreshOperatorList();
            if (!IsPostBack)
            {
            }
        }
        private void refreshOperatorList()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // If the session has no UserEmpID, the grid is not bound at all.
                if (Session["UserEmpID"] != null)
                {
                    DataSet ds = DbHelperSQL.Query("exec pro_operatorList @empID", new SqlParameter("@empID", Session["UserEmpID"]));
                    grid1.DataSource = ds;
                    grid1.DataBind();
                }
            }
        }
        protected void deleteRow()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                // Selected rows are read by their empid field, and only the last value is used, so
                // with several rows selected only one operator is affected.
                List<object> idValue = grid1.GetSelectedFieldValues("empid").OfType<Object>().ToList();
                if (idValue.Count > 0)
                {
                    string s_empid = idValue[idValue.Count - 1].ToString();
                    AlriLinDB.T_Operator op1 = db.T_Operator.Where(p => p.EmpID.ToString() == s_empid).FirstOrDefault();
                    // Returning here also skips the refresh at the end of the method.
                    if (op1 == null)
                        return;
                    db.T_Operator.DeleteOnSubmit(op1);
                    // The operator's OperatorProject rows are queued in the same SubmitChanges, so
                    // the operator and its project links are removed in one submit.
                    List<OperatorProject> opp = db.OperatorProject.Where(p => p.empID.ToString() == s_empid).ToList();
                    db.OperatorProject.DeleteAllOnSubmit(opp);
                    db.SubmitChanges();
                }
            }
            // The grid is rebound so the deleted operator disappears from the list.
            refreshOperatorList();
        }
        protected void iniPwd()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                List<object> idValue = grid1.GetSelectedFieldValues("empid").OfType<Object>().ToList();
                if (idValue.Count > 0)
                {
                    string s_empid = idValue[idValue.Count - 1].ToString();
                    List<T_Operator> opp = db.T_Operator.Where(p => p.EmpID.ToString() == s_empid).ToList();
                    // The first operator with a matching EmpID gets the fixed password; the grid
                    // is not refreshed afterwards.
                    opp[0].Password = "000000";
                    db.SubmitChanges();
                }
            }
        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Each parameter value maps to one action; values that are not listed do nothing.
            String btnKind = e.Parameter;
            switch (btnKind)
            {
                case "2":
                    deleteRow();
                    break;
                case "4":
                    iniPwd();
                    break;
                case "0":
                    refreshOperatorList();
                    break;
                default:
                    break;
            }
            return;
        }
        protected void ASPxPopupMenu1_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // The item name is checked against each option in turn, and each option sets only its
            // own grid setting or starts its own export.
            if (e.Item == null) return;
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
                // The exporter writes the grid's content to the current response as a file.
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }
        }
    }
}
