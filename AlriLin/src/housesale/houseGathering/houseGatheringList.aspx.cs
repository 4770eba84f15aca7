/*
 * Shows payment records from vi_houseGathering that still have a nonzero owed amount, newest
 * shouldDate first. Only projects returned by fn_projectNo for the session's UserEmpID are
 * included. The grid is bound on every request. Rows with a negative amount get a red link in
 * their first cell. A popup menu toggles grouping and filtering and exports the grid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxMenu;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView.Export;
using DevExpress.Utils;
using DevExpress.Web.ASPxEditors;
using AlriLinDB;

namespace AlriLin.housesale.houseGathering
{
    public partial class houseGatheringList : System.Web.UI.Page
    {
        protected String s_projectNo;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // If the session has no projectNo, ToString throws. The catch then falls back to
                // the fixed value "001".
                s_projectNo = Session["projectNo"].ToString();
            }
            catch (Exception err)
            {
                s_projectNo = "001";
            }
            // This calls the private DataBind below, which hides the page's inherited DataBind.
            DataBind();
            if (!IsPostBack)
            {

            }
        }

        private void DataBind()
        {
            using (RenbeZoDataClassesDataContext dblinq = new RenbeZoDataClassesDataContext())
            {
                String sql = "select * from vi_houseGathering where owed<>0 and " +
                    " projectNo in (select projectNo from dbo.fn_projectNo(" + Session["UserEmpID"] + "))" +
                    " order by shouldDate desc";

                // The query runs through DbHelperSQL, and the first table of its result is bound
                // to the grid.
                System.Data.DataTable tHouse = DBUtility.DbHelperSQL.Query(sql).Tables[0];
                grid1.DataSource = tHouse;
                grid1.DataBind();
            }
        }

        protected void gridData_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            try
            {
                // If owed is missing or cannot be parsed, the exception is swallowed and the row
                // is left unchanged. For example, -200 turns the first cell into the editObj link
                // with the row's businessNo, while 150 leaves it as it is.
                if (float.Parse(e.GetValue("owed").ToString()) < 0)
                {
                    e.Row.Cells[0].Text = "<a href='javascript:editObj(\"" + e.GetValue("businessNo").ToString()
                        + "\")'" + "style='color:#FF0000'>退款</a>";
                }
            }
            catch (Exception) { }
        }

        protected void ASPxPopupMenu1_ItemClick(object sender, MenuItemEventArgs e)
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


            // Both exports write the grid's data straight into the response as a file.
            if (e.Item.Name == "exportXLS")
            {
                gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                gridExport.WritePdfToResponse();
            }
        }
    }
}
