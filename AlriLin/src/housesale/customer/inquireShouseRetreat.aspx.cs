/*
 * Prepares the filters for a grid query: a project drop-down, a salesperson drop-down and a date
 * range, all filled only on the first request. Both lists come from SQL keyed on the session
 * employee ID, each with an extra '%' row. The dates default to the first and last day of the
 * current month. A popup menu then shows or hides the grid's group panel and filter row, or
 * exports the grid.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using AlriLinDB;
using System.Web.Security;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using System.Data;


namespace AlriLin.housesale.customer
{
    public partial class inquireShouseRetreat : System.Web.UI.Page
    {
        private string s_projectNo;

        private int rowCount = 0;
        public String[] strp = new String[3];
        

        protected void Page_Load(object sender, EventArgs e)
        {
            refreshOperatorList();
            if (!IsPostBack)
            {
                using (RenbeZoDataClassesDataContext myaccess = new RenbeZoDataClassesDataContext())
                {
                    if (Session["UserEmpID"] != null)
                    {
                        DataSet dset = DBUtility.DbHelperSQL.Query("select projectNo,projectName from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(" + int.Parse(Session["UserEmpID"].ToString()) + ")) union all select '%','全部' order by projectNo");

                        itemsNameComboBox.DataSource = dset;
                        itemsNameComboBox.DataBind();
                        itemsNameComboBox.SelectedIndex = 0;
                    
                    }
                    // Salespeople are those whose unitCode is among the employee's projects. empNO
                    // is cast to varchar so it shares a text column with the '%' row in the union.
                    // The set is ordered by empNo before index 0 is selected.
                    if (Session["UserEmpID"] != null)
                    {
                        DataSet dset = DBUtility.DbHelperSQL.Query("select cast(empNO as varchar(50)) as empNO,empName from empManage where unitCode in (select projectNo from dbo.fn_projectNo(" + int.Parse(Session["UserEmpID"].ToString()) + ")) union all select '%','全部' order by empNo");

                        salePersonComboBox.DataSource = dset;
                        salePersonComboBox.DataBind();
                        salePersonComboBox.SelectedIndex = 0;

                    }


                    
                    ASPxDateEdit1.Value = DateTime.Now.ToString("yyyy-MM-01"); ;
                    // The end date is the first of the month, plus one month, minus one day, so
                    // April gives the 30th and a leap-year February gives the 29th.
                    // ToShortDateString formats it in the server culture, while the start date
                    // stays in yyyy-MM-dd form.
                    ASPxDateEdit2.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01")).AddMonths(1).AddDays(-1).ToShortDateString();
                }
            }
        }

        private void refreshOperatorList()
        {
            using (RenbeZoDataClassesDataContext myaccess = new RenbeZoDataClassesDataContext())
            {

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
                grid1.Settings.ShowFilterRow = true;
            }
            if (e.Item.Name == "falseFilter")
            {
                grid1.Settings.ShowFilterRow = false;
            }
            if (e.Item.Name == "exportXLS")
            {
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }
        }

        protected void gridData_ProcessColumnAutoFilter(object sender, ASPxGridViewAutoFilterEventArgs e)
        {
            
        }
    }
}
