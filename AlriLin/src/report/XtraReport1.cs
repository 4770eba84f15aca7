/*
 * Builds a DevExpress report layout entirely in code and fills it with house rows at print time.
 * The constructor stores the project and building filters before InitializeComponent adds the
 * title band, a caption row and a bound detail row. OnBeforePrint then reads the hidden limitRows
 * parameter, queries vi_houseDetail and sets DataSource, so data is fetched only when the report
 * is printed or previewed.
 */
using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using AlriLinDB;

namespace AlriLin.report
{
    /// <summary>
    /// 房屋销控明细表：项目、楼栋下各房间的户型、面积、单价及销售状态；参数 limitRows 为列出的最多行数
    /// </summary>
    public class XtraReport1 : XtraReport
    {
        private readonly string projectNo;
        private readonly string buildNo;

        /// <summary>
        /// fields and captions are parallel arrays: column i shows captions[i] over fields[i], so
        /// both must keep the same length and order.
        /// </summary>
        private static readonly string[] fields = { "buildingsName", "unitName", "houseNo", "houseName", "holdsName", "buildArea", "saleArea", "salePrice", "houseStateName" };
        private static readonly string[] captions = { "楼栋", "单元", "房号", "房间", "户型", "建筑面积", "销售面积", "单价", "销售状态" };

        /// <param name="projectNo">项目编号，%为全部</param>
        /// <param name="buildNo">楼栋编号，%为全部</param>
        public XtraReport1(string projectNo, string buildNo)
        {
            this.projectNo = projectNo;
            this.buildNo = buildNo;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Parameters.Add(new Parameter { Name = "limitRows", Type = typeof(int), Value = 10, Visible = false });

            ReportHeaderBand reportHeader = new ReportHeaderBand { HeightF = 40 };
            reportHeader.Controls.Add(new XRLabel { Text = "房屋销控明细表", LocationF = new PointF(0, 0), SizeF = new SizeF(650, 30), Font = new Font("SimSun", 14, FontStyle.Bold), TextAlignment = "MiddleCenter" });

            PageHeaderBand pageHeader = new PageHeaderBand { HeightF = 25 };
            DetailBand detail = new DetailBand { HeightF = 25 };
            pageHeader.Controls.Add(Row(captions.Select(c => new XRTableCell { Text = c }).ToArray()));
            detail.Controls.Add(Row(fields.Select(f => Cell(f)).ToArray()));

            this.Bands.AddRange(new Band[] { reportHeader, pageHeader, detail });
        }

        private static XRTableCell Cell(string field)
        {
            XRTableCell cell = new XRTableCell();
            // The areas and the unit price get two decimals, so 88.5 prints as 88.50; the other
            // columns bind without a format string.
            cell.DataBindings.Add("Text", null, field, field.EndsWith("Area") || field == "salePrice" ? "{0:0.00}" : null);
            return cell;
        }

        private static XRTable Row(XRTableCell[] cells)
        {
            XRTableRow row = new XRTableRow();
            foreach (XRTableCell c in cells)
            {
                c.WidthF = 650f / cells.Length;
                row.Cells.Add(c);
            }
            XRTable table = new XRTable { LocationF = new PointF(0, 0), SizeF = new SizeF(650, 25) };
            table.Rows.Add(row);
            return table;
        }

        /// <summary>
        /// 打印前按项目、楼栋取房间，按楼栋、单元、房号排序，取前 limitRows 行
        /// </summary>
        protected override void OnBeforePrint(System.Drawing.Printing.PrintEventArgs e)
        {
            int limitRows = Convert.ToInt32(this.Parameters["limitRows"].Value);
            using (RenbeZoDataClassesDataContext db = new RenbeZoDataClassesDataContext())
            {
                // Only an exact "%" turns a filter off, because it is compared as a string rather
                // than used as a SQL wildcard. The whole view is loaded and then filtered, sorted
                // and cut to limitRows in memory, and the final ToList materialises the rows
                // before the context is disposed.
                this.DataSource = db.vi_houseDetail.ToList()
                    .Where(p => (projectNo == "%" || p.projectNo == projectNo) && (buildNo == "%" || p.buildingsNo == buildNo))
                    .OrderBy(p => p.projectNo).ThenBy(p => p.buildingsNo).ThenBy(p => p.unitNo).ThenBy(p => p.houseNo)
                    .Take(limitRows).ToList();
            }
            base.OnBeforePrint(e);
        }
    }
}
