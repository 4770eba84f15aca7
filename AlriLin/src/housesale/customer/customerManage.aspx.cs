/*
 * Drives a customer list page around the grid grid1. On first load it fills projectNoComo with the
 * projects linked to the session's employee, and when menuType is cx it hides three menu items. A
 * client callback with parameter 2 deletes one selected customer record. The popup menu toggles
 * grid panels or exports the grid, and any main menu click sends a mail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AlriLinDB;
using DevExpress.Web.ASPxGridView;

namespace AlriLin.housesale.customer
{
    public partial class customerManage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DataSet ds;

            // Filled only on the first request, so a postback does not reset the user's project
            // choice back to the first entry.
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext myDB = new RenbeZoDataClassesDataContext())
                {
                    long empID;
                    // If the session holds no employee ID or it is not a number, the combo box
                    // stays empty.
                    if (Session["UserEmpID"] != null && long.TryParse(Session["UserEmpID"].ToString(), out empID))
                    {
                        // The union adds a '%' row labelled as all; after ordering by projectNo,
                        // index 0 is whichever row sorts first.
                        ds = DBUtility.DbHelperSQL.Query("select projectNo,projectName from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(" + empID + ")) union all select '%','全部' order by projectNo");
                        projectNoComo.DataSource = ds;
                        projectNoComo.DataBind();
                        projectNoComo.SelectedIndex = 0;
                    }

                }
            }
            string s = Request.QueryString["menuType"]; 
            // Only cx changes the menu: items 1 to 3 are hidden and item 0 stays visible; these
            // indexes must match the item order in the page markup.
            switch(s)
            {
                case "cx": 
                    ASPxMenu1.Items[1].Visible = false;
                    ASPxMenu1.Items[2].Visible = false;
                    ASPxMenu1.Items[3].Visible = false;
                    break;
            }

        }

        protected void deleteRow()
        {
            using (RenbeZoDataClassesDataContext myDB = new RenbeZoDataClassesDataContext())
            {
                string s_rowID;
                List<object> selectedRow = grid1.GetSelectedFieldValues("rowID").ToList();
                if (selectedRow.Count > 0)
                {
                    // Only the last value in the selection list is deleted, even when several rows
                    // are selected.
                    s_rowID = selectedRow[selectedRow.Count - 1].ToString();
                    costumerDetail p = myDB.costumerDetail.Where(c => c.rowID.ToString() == s_rowID).FirstOrDefault();
                    // A record already gone from the table makes the delete a no-op.
                    if (p == null)
                        return;
                    myDB.costumerDetail.DeleteOnSubmit(p);
                    myDB.SubmitChanges();
                }
            }
        }

        protected void ASPxPopupMenu1_ItemClick(object sender, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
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
                grid1.Settings.ShowFilterRow= true;
            }
            if (e.Item.Name == "falseFilter")
            {
                grid1.Settings.ShowFilterRow = false;
            }
            if (e.Item.Name == "exportXLS")
            {
                // Both exports write the file straight into the current HTTP response.
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }

        }
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Only parameter 2 acts; any other value leaves the data unchanged.
            switch (e.Parameter)
            {
                case "2":
                    deleteRow();
                    break;
                case "0":

                    break;
            }
        }
        protected void ASPxMenu1_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Ignores which item was clicked; every click sends the same mail with the same two
            // attachments.
            AlriLin.Common.SendMail sendmil = new AlriLin.Common.SendMail("staff1@mail.example,staff2@mail.example", "staff1@mail.example", "afsdf", "aaa", "<mail-password>");
            sendmil.Attachments(@"D:\160\AlriLin\UploadControl\UploadImages\2012614949285364.jpg,D:\160\AlriLin\UploadControl\UploadImages\20126129056980975.jpg");
            sendmil.Send();
        }
    }
}
