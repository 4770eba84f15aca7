/*
 * Extends the cell export event arguments with the column, row and data fields for the exported
 * cell. The constructor passes the brick, cell view info, appearance and grid view info to the
 * base class and keeps the three fields, which read-only properties return.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.ViewInfo;
using DevExpress.XtraPivotGrid.Printing;

namespace DevExpress.Web.ASPxPivotGrid.Export {
    public class WebCustomExportCellEventArgs  : CustomExportCellEventArgs  {
        PivotGridField columnField;
        PivotGridField rowField;
        PivotGridField dataField;
        /// <summary>
        /// No argument is checked here, so a null field is stored and later returned as given.
        /// </summary>
        public WebCustomExportCellEventArgs(IVisualBrick brick, PivotCellViewInfo cellViewInfo,
            ExportAppearanceObject appearance, PivotGridViewInfo viewInfo, PivotGridField columnField,
            PivotGridField rowField, PivotGridField dataField)
            : base(brick, cellViewInfo, appearance, viewInfo) {
            this.columnField = columnField;
            this.rowField = rowField;
            this.dataField = dataField;
        }
        public PivotGridField ColumnField { get { return columnField; } }
        public PivotGridField RowField { get { return rowField; } }
        public PivotGridField DataField { get { return dataField; } }
    }
}
