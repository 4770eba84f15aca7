/*
 * Assigns the projects selected in grid1 to the employee named by the empID query string. The ID
 * is read on every request. Callback parameter "0" turns each selected row into an OperatorProject
 * row and inserts them all in one SubmitChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlriLinDB;
using DevExpress.Web.ASPxClasses;

namespace AlriLin.power
{
    public partial class searchProjectChoose : System.Web.UI.Page
    {
        private string empID;
        protected void Page_Load(object sender, EventArgs e)
        {
            empID = Request.QueryString["empID"];
        }

        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            if (e.Parameter == "0")
            {
                using (RenbeZoDataClassesDataContext myaccess = new RenbeZoDataClassesDataContext())
                {
                    //2.生成需插入的项目选项
                    List<OperatorProject> operationList = new List<OperatorProject>();
                    // The two lists are read from the same selection and paired by index j, so the
                    // nth number goes with the nth name. int.Parse below throws if empID is
                    // missing or not an integer. With nothing selected, an empty list is
                    // submitted.
                    List<Object> PnoList = grid1.GetSelectedFieldValues("projectNo").ToList<Object>();
                    List<Object> PnameList = grid1.GetSelectedFieldValues("projectName").ToList<Object>();
                    int j = 0;
                    if (PnoList.Count > 0)
                    {
                        foreach (object p in PnoList)
                        {
                            OperatorProject operation = new OperatorProject();
                            operation.rowID = Guid.NewGuid();
                            operation.empID = int.Parse(empID);
                            operation.projectNo = PnoList[j].ToString();
                            operation.projectName = PnameList[j].ToString();
                            j += 1;
                            operationList.Add(operation);
                        }
                    }
                    //3.插入操作
                    myaccess.OperatorProject.InsertAllOnSubmit(operationList);
                    myaccess.SubmitChanges();
                }
            }
        }
    }
}
