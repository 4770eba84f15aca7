/*
 * Shows sale states in a grid and renders any cell holding an HTML-style colour code as a coloured
 * block instead of text.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxGridView;

namespace AlriLin.housesale.sysconfig
{
    public partial class saleState : System.Web.UI.Page
    {
        protected void gridData_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            if (e.CellValue == null) return;

            // The cell needs a "#" followed by six hex digits. For "#FF8000" this gives r=255,
            // g=128 and b=0, and any characters after the seventh are ignored.
            if (e.CellValue.ToString().Length >= 7 && e.CellValue.ToString().Substring(0, 1) == "#")
            {
                Int32 r,g,b;
                // If any of the three pairs is not hex, the cell keeps its plain text.
                if (!Int32.TryParse(e.CellValue.ToString().Substring(1, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out r)
                    || !Int32.TryParse(e.CellValue.ToString().Substring(3, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out g)
                    || !Int32.TryParse(e.CellValue.ToString().Substring(5, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out b))
                    return;

                // r 为Red的数值
                // g 为Green的数值
                // b 为Blue的数值
                e.Cell.BackColor =Color.FromArgb(r, g, b);
                // Clearing the text leaves only the background colour visible.
                e.Cell.Text = "";
            }
        }

    }
}
