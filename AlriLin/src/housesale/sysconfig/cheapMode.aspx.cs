/*
 * Code-behind for a page that lists cheapMode records in grid1 and deletes one through a client
 * callback. ASPxCallback1 with parameter "2" removes the row whose rowID was selected last in the
 * grid, using its own LINQ to SQL data context. The popup menu turns grid panels on or off, or
 * exports the grid through gridExport.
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
namespace AlriLin.housesale.sysconfig
{
    public partial class cheapMode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region 删除记录
        /// <summary>
        /// Deletes at most one record even when several grid rows are selected, and returns
        /// silently when nothing is selected or no row matches.
        /// </summary>
        private void dertetecheapMode()
        {
            using (AlriLinDB.RenbeZoDataClassesDataContext db = new AlriLinDB.RenbeZoDataClassesDataContext())
            {
                var that = grid1.GetSelectedFieldValues("rowID").ToList();
                if (that.Count > 0)
                {
                    // Takes the last value of the selection list, so with rows A and B selected
                    // only B is removed.
                    string s_rowID = that[that.Count - 1].ToString();
                    // Compares rowID in its string form with the selected value, so the value must
                    // match the key's ToString output exactly.
                    AlriLinDB.cheapMode ctemp = db.cheapMode.Where(p => p.rowID.ToString() == s_rowID).FirstOrDefault();
                    if (ctemp == null)
                        return;
                    db.cheapMode.DeleteOnSubmit(ctemp);
                    db.SubmitChanges();
                }
            }
        }
        #endregion

        #region 字段值修改完毕，提交数据库
        protected void ASPxCallback1_Callback(object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // Only "2" triggers a deletion; "0" and any other parameter leave the data unchanged.
            switch (e.Parameter)
            {
                case "2":
                    dertetecheapMode();
                    break;
                case "0":
                    break;
            }
        }
        #endregion

        #region 点击事件处理
        /// <summary>
        /// Checks each known item name in turn; an item with any other name does nothing.
        /// </summary>
        protected void ASPxPopupMenu1_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            if (e.Item == null)
                return;
            if (e.Item.Name == "trueGroup")
            {
                this.grid1.Settings.ShowGroupPanel = true;
            }
            if (e.Item.Name == "falseGroup")
            {
                this.grid1.Settings.ShowGroupPanel = false;
            }
            if (e.Item.Name == "trueFilter")
            {
                this.grid1.Settings.ShowFilterRow = true;
            }
            if (e.Item.Name == "falseFilter")
            {
                this.grid1.Settings.ShowFilterRow = false;
            }
            if (e.Item.Name == "exportXLS")
            {
                this.gridExport.WriteXlsToResponse();
            }
            if (e.Item.Name == "exportPDF")
            {
                this.gridExport.WritePdfToResponse();
            }
        }
        #endregion
    }
}
