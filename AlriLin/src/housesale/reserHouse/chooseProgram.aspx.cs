/*
 * Lists program records in a DevExpress grid and deletes a selected record when a client callback
 * asks for it. Page_Load filters rows by the viewName query value. When typeName is "public" it
 * takes rows whose userID equals one fixed literal, and otherwise it takes all rows with any other
 * userID. Callback parameter "0" runs deleteRow, which removes one record and then calls Page_Load
 * again so the grid is rebound without it.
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
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;


namespace AlriLin.housesale.reserHouse
{
public partial class chooseProgram : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        using (RenbeZoDataClassesDataContext bllDataClass = new RenbeZoDataClassesDataContext())
        {
            string typeName = Request.QueryString["typeName"];
            string viewNameID = Request.QueryString["viewName"];
           
            List<program> pList = bllDataClass.program.Where(p => p.userID == "aa").ToList();
            if (typeName == "public")
            {
                pList = bllDataClass.program.Where(p=>p.userID=="管理员"&&p.viewName==viewNameID).ToList();
            }
            else {
                pList = bllDataClass.program.Where(p => p.userID != "管理员" && p.viewName == viewNameID).ToList();
             
            }
            
            
            this.gridData1.DataSource = pList;
            this.gridData1.DataBind();
        }
    }


    protected void deleteRow()
    {
        using (RenbeZoDataClassesDataContext bllDataClass = new RenbeZoDataClassesDataContext())
        {
            List<object> selectedValueList = gridData1.GetSelectedFieldValues("id").ToList();
            string s_rowID = ""; program prDelete;
            if (selectedValueList.Count > 0)
            {
                // Only the last of the selected id values is used; e.g. with ids 3, 7 and 9
                // selected, only the row with id 9 is deleted.
                s_rowID = selectedValueList[selectedValueList.Count - 1].ToString();
                prDelete = new program();
                // The id is matched through its string form against the selected value, and the
                // first match is taken.
                prDelete = bllDataClass.program.Where (p => p.id.ToString()==s_rowID).ToList()[0];
                
                bllDataClass.program.DeleteOnSubmit(prDelete);
                bllDataClass.SubmitChanges();
            }
            // Page_Load ignores its arguments, so nulls are passed; it rereads the query-string
            // filter and rebinds the grid.
            this.Page_Load(null,null);
            
        }


    }
    protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
    {       
        string actionType = e.Parameter;
        switch (actionType)
        { 
            case "0":
                this.deleteRow();
                break;
            default:
                break;
        }
    }
}
}
