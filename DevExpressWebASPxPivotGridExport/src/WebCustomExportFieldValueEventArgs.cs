/*
 * Adds the field of an exported field value to the base export arguments: brick, view info and
 * appearance go to the base constructor, and the field is kept for the read-only Field property.
 */
using DevExpress.XtraPivotGrid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid.Printing;

namespace DevExpress.Web.ASPxPivotGrid.Export {
    public class WebCustomExportFieldValueEventArgs : DevExpress.XtraPivotGrid.CustomExportFieldValueEventArgs {
        PivotGridField field;
        public WebCustomExportFieldValueEventArgs(IVisualBrick brick, PivotFieldsAreaCellViewInfoBase viewInfo, ExportAppearanceObject appearance, PivotGridField field): base(brick, viewInfo, appearance) {
            this.field = field;
        }
        public PivotGridField Field { get { return field; } }
    }
}
