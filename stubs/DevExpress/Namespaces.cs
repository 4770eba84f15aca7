// Stands in for DevExpress v11.1: namespaces the project only imports (using) get one public type each so that they exist.

namespace DevExpress.Data
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Data.Linq
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Data.Linq.Helpers
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Data.PivotGrid
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Utils
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Web
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Web.ASPxButton
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Web.ASPxDateEditors
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Web.ASPxPager
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Web.ASPxTreeList
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraReports
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}

namespace DevExpress.Web.ASPxClasses.Internal
{
    /// <summary>Marks the namespace; the project names no type from it.</summary>
    public static class NamespaceMarker
    {
    }
}
