/*
 * Adds the field of an exported header to the base export arguments: brick, header view info and
 * appearance go to the base constructor, and the field, stored unchecked, is returned by the
 * read-only Field property.
 */
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid.ViewInfo;
using DevExpress.XtraPivotGrid.Printing;

namespace DevExpress.Web.ASPxPivotGrid.Export {
    public class WebCustomExportHeaderEventArgs : CustomExportHeaderEventArgs {
        PivotGridField field;
        public WebCustomExportHeaderEventArgs(IVisualBrick brick, PivotHeaderViewInfoBase headerViewInfo, ExportAppearanceObject appearance,
            PivotGridField field)
            : base(brick, headerViewInfo, appearance) {
            this.field = field;
        }
        public PivotGridField Field { get { return field; } }
    }
}
