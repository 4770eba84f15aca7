// Stands in for DevExpress v11.1 (DevExpress.XtraPivotGrid, DevExpress.Web.ASPxPivotGrid, DevExpress.XtraPrinting):
// the export event arguments and the types their constructors take, as DevExpressWebASPxPivotGridExport derives from them.
namespace DevExpress.XtraPrinting
{
    /// <summary>A printed element of an exported document.</summary>
    public interface IVisualBrick
    {
    }
}

namespace DevExpress.XtraPivotGrid.Printing
{
    /// <summary>The appearance an exported pivot element is written with.</summary>
    public class ExportAppearanceObject
    {
    }
}

namespace DevExpress.XtraPivotGrid.ViewInfo
{
    public class PivotGridViewInfo
    {
    }

    public class PivotCellViewInfo
    {
    }

    public class PivotFieldsAreaCellViewInfoBase
    {
    }

    public class PivotHeaderViewInfoBase
    {
    }
}

namespace DevExpress.Web.ASPxPivotGrid
{
    public class PivotGridField
    {
    }
}

namespace DevExpress.XtraPivotGrid
{
    using System;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPivotGrid.Printing;
    using DevExpress.XtraPivotGrid.ViewInfo;

    /// <summary>The base of the pivot export events: the brick being written and its appearance.</summary>
    public abstract class CustomExportEventArgs : EventArgs
    {
        protected CustomExportEventArgs(IVisualBrick brick, ExportAppearanceObject appearance)
        {
            Brick = brick;
            Appearance = appearance;
        }
        public IVisualBrick Brick { get; private set; }
        public ExportAppearanceObject Appearance { get; private set; }
    }

    /// <summary>
    /// Only Brick and Appearance are public here; DevExpress's cell export arguments also expose
    /// the cell's value, text and fields, which this stub keeps only as the view info given to the
    /// constructor.
    /// </summary>
    public class CustomExportCellEventArgs : CustomExportEventArgs
    {
        public CustomExportCellEventArgs(IVisualBrick brick, PivotCellViewInfo cellViewInfo, ExportAppearanceObject appearance, PivotGridViewInfo viewInfo)
            : base(brick, appearance)
        {
            CellViewInfo = cellViewInfo;
            ViewInfo = viewInfo;
        }
        protected PivotCellViewInfo CellViewInfo { get; private set; }
        protected PivotGridViewInfo ViewInfo { get; private set; }
    }

    public class CustomExportFieldValueEventArgs : CustomExportEventArgs
    {
        public CustomExportFieldValueEventArgs(IVisualBrick brick, PivotFieldsAreaCellViewInfoBase fieldCellViewInfo, ExportAppearanceObject appearance)
            : base(brick, appearance)
        {
            FieldCellViewInfo = fieldCellViewInfo;
        }
        protected PivotFieldsAreaCellViewInfoBase FieldCellViewInfo { get; private set; }
    }

    public class CustomExportHeaderEventArgs : CustomExportEventArgs
    {
        public CustomExportHeaderEventArgs(IVisualBrick brick, PivotHeaderViewInfoBase headerViewInfo, ExportAppearanceObject appearance)
            : base(brick, appearance)
        {
            HeaderViewInfo = headerViewInfo;
        }
        protected PivotHeaderViewInfoBase HeaderViewInfo { get; private set; }
    }
}
