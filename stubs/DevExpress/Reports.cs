// Stands in for DevExpress v11.1 (DevExpress.XtraReports, DevExpress.XtraPrinting, DevExpress.XtraReports.Web):
// a report made of bands holding labels and tables bound to the report's DataSource; CreateDocument lays the
// bands out into pages, which the web ReportViewer shows one at a time and the ReportToolbar pages through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public Type Type { get; set; }
        /// <summary>
        /// Visible starts false here, while in XtraReports a new parameter is visible by default.
        /// </summary>
        public bool Visible { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name]
        {
            get { foreach (var p in this) if (p.Name == name) return p; return null; }
        }
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>The laid-out pages of a report (HTML fragments) and the scale they are shown at.</summary>
    public class Document
    {
        internal readonly List<string> Pages = new List<string>();
        public float ScaleFactor { get; set; } = 1;
        public int PageCount { get { return Pages.Count; } }
    }

    public class PrintingSystemBase
    {
        readonly Document document = new Document();
        public Document Document { get { return document; } }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.Parameters;

    /// <summary>Binds a property of a report control (Text) to a field of the data row: DataBindings.Add("Text", null, "field", "{0:...}").</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, null) { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString; }
        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { var b = new XRBinding(propertyName, dataSource, dataMember); Add(b); return b; }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString) { var b = new XRBinding(propertyName, dataSource, dataMember, formatString); Add(b); return b; }
    }

    public class XRControl
    {
        readonly XRBindingCollection dataBindings = new XRBindingCollection();
        readonly XRControlCollection controls = new XRControlCollection();
        public XRControl() { Visible = true; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
        public PointF LocationF { get; set; }
        public SizeF SizeF { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public string TextAlignment { get; set; }
        public XRBindingCollection DataBindings { get { return dataBindings; } }
        public XRControlCollection Controls { get { return controls; } }

        internal string TextFor(object row)
        {
            foreach (var b in dataBindings)
                if (b.PropertyName == "Text")
                {
                    // Only the text after the last dot of DataMember is read from the row, so
                    // "Orders.Total" reads "Total"; XtraReports follows the whole data member
                    // path.
                    object v = DataHelper.GetField(row, b.DataMember != null && b.DataMember.Contains(".") ? b.DataMember.Substring(b.DataMember.LastIndexOf('.') + 1) : b.DataMember);
                    if (v == null) return "";
                    return string.IsNullOrEmpty(b.FormatString) ? Convert.ToString(v, CultureInfo.CurrentCulture) : string.Format(b.FormatString, v);
                }
            return Text ?? "";
        }

        /// <summary>
        /// Controls nested inside a control are not drawn here, only the control itself;
        /// XtraReports also prints the child controls of container controls.
        /// </summary>
        internal virtual void Render(StringBuilder sb, object row, float scale)
        {
            sb.Append("<div style=\"position:absolute;overflow:hidden;left:").Append(Px(LocationF.X)).Append("px;top:").Append(Px(LocationF.Y))
              .Append("px;width:").Append(Px(SizeF.Width)).Append("px;height:").Append(Px(SizeF.Height)).Append("px;")
              .Append(Font != null ? "font-size:" + Font.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt;" + (Font.Bold ? "font-weight:bold;" : "") : "")
              .Append(!ForeColor.IsEmpty ? "color:" + ColorTranslator.ToHtml(ForeColor) + ";" : "")
              .Append(!BackColor.IsEmpty ? "background:" + ColorTranslator.ToHtml(BackColor) + ";" : "")
              .Append(TextAlignment != null && TextAlignment.EndsWith("Center") ? "text-align:center;" : TextAlignment != null && TextAlignment.EndsWith("Right") ? "text-align:right;" : "")
              .Append("\">").Append(HttpUtility.HtmlEncode(TextFor(row))).Append("</div>");
        }

        /// <summary>Report units are hundredths of an inch.</summary>
        internal static string Px(float v) { return (v * 0.96f).ToString("0.#", CultureInfo.InvariantCulture); }
    }

    public class XRLabel : XRControl
    {
    }

    public class XRTableCell : XRControl
    {
        public float WidthF { get; set; }
    }

    public class XRTableRow : XRControl
    {
        readonly List<XRTableCell> cells = new List<XRTableCell>();
        public List<XRTableCell> Cells { get { return cells; } }
    }

    public class XRTable : XRControl
    {
        readonly List<XRTableRow> rows = new List<XRTableRow>();
        public List<XRTableRow> Rows { get { return rows; } }

        internal override void Render(StringBuilder sb, object row, float scale)
        {
            sb.Append("<table border=\"1\" cellspacing=\"0\" style=\"position:relative;border-collapse:collapse;table-layout:fixed;word-break:break-all;left:").Append(Px(LocationF.X))
              .Append("px;top:").Append(Px(LocationF.Y)).Append("px;width:").Append(Px(SizeF.Width)).Append("px\">");
            foreach (var r in rows)
            {
                sb.Append("<tr>");
                foreach (var c in r.Cells)
                    sb.Append("<td style=\"").Append(c.WidthF > 0 ? "width:" + Px(c.WidthF) + "px;" : "").Append("\">")
                      .Append(HttpUtility.HtmlEncode(c.TextFor(row))).Append("</td>");
                sb.Append("</tr>");
            }
            sb.Append("</table>");
        }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        public void AddRange(XRControl[] controls) { foreach (var c in controls) Add(c); }
    }

    public abstract class Band : XRControl
    {
        public float HeightF { get; set; }
    }

    /// <summary>
    /// CreateDocument never places margin bands, so their controls are not shown, whereas
    /// XtraReports prints them in the page margins.
    /// </summary>
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class ReportHeaderBand : Band { }
    public class PageHeaderBand : Band { }
    public class DetailBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportFooterBand : Band { }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
        internal T Get<T>() where T : Band { foreach (var b in this) if (b is T && b.Visible) return (T)b; return null; }
    }

    /// <summary>A report: bands over the rows of DataSource. CreateDocument raises BeforePrint, then lays out the pages.</summary>
    public class XtraReport : IDisposable
    {
        readonly ParameterCollection parameters = new ParameterCollection();
        readonly BandCollection bands = new BandCollection();
        readonly PrintingSystemBase printingSystem = new PrintingSystemBase();

        public XtraReport() { PageWidth = 850; PageHeight = 1100; Margins = new System.Drawing.Printing.Margins(100, 100, 100, 100); }

        public string Name { get; set; }
        public string DisplayName { get; set; }
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }
        public System.Drawing.Printing.Margins Margins { get; set; }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        /// <summary>
        /// Landscape and PaperKind are stored, but layout reads only PageWidth and PageHeight; in
        /// XtraReports, PaperKind sets the page size, and Landscape swaps width and height.
        /// </summary>
        public bool Landscape { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public ParameterCollection Parameters { get { return parameters; } }
        public BandCollection Bands { get { return bands; } }
        public PrintingSystemBase PrintingSystem { get { return printingSystem; } }
        public event System.Drawing.Printing.PrintEventHandler BeforePrint;

        protected virtual void OnBeforePrint(System.Drawing.Printing.PrintEventArgs e)
        {
            var h = BeforePrint;
            if (h != null) h(this, e);
        }

        public void CreateDocument()
        {
            OnBeforePrint(new System.Drawing.Printing.PrintEventArgs());
            var doc = printingSystem.Document;
            doc.Pages.Clear();
            float usable = PageHeight - Margins.Top - Margins.Bottom;
            var page = new StringBuilder();
            float y = 0;
            var pageHeader = bands.Get<PageHeaderBand>();
            var pageFooter = bands.Get<PageFooterBand>();
            Action newPage = () =>
            {
                if (pageFooter != null) Place(page, pageFooter, null, ref y);
                doc.Pages.Add(page.ToString());
                page.Clear();
                y = 0;
                if (pageHeader != null) Place(page, pageHeader, null, ref y);
            };
            var header = bands.Get<ReportHeaderBand>();
            if (header != null) Place(page, header, null, ref y);
            if (pageHeader != null) Place(page, pageHeader, null, ref y);
            var detail = bands.Get<DetailBand>();
            float footerHeight = pageFooter != null ? pageFooter.HeightF : 0;
            if (detail != null)
                foreach (var row in DataHelper.GetData(new Control(), DataSource, null, DataMember))
                {
                    if (y + detail.HeightF > usable - footerHeight) newPage();
                    Place(page, detail, row, ref y);
                }
            var footer = bands.Get<ReportFooterBand>();
            if (footer != null) { if (y + footer.HeightF > usable - footerHeight) newPage(); Place(page, footer, null, ref y); }
            if (pageFooter != null) Place(page, pageFooter, null, ref y);
            doc.Pages.Add(page.ToString());
        }

        void Place(StringBuilder page, Band band, object row, ref float y)
        {
            // a table in the band grows with its text (cells wrap, as CanGrow does), and the band with it
            page.Append("<div style=\"position:relative;min-height:").Append(XRControl.Px(band.HeightF)).Append("px\">");
            foreach (var c in band.Controls) if (c.Visible) c.Render(page, row, 1);
            page.Append("</div>");
            y += band.HeightF;
        }

        /// <summary>
        /// Dispose does nothing here, whereas XtraReport is a component whose Dispose releases its
        /// resources.
        /// </summary>
        public void Dispose() { }
    }
}

namespace DevExpress.XtraReports.Web
{
    using DevExpress.XtraReports.UI;

    /// <summary>Shows one page of the report's document; client: GotoPage(i), NextPage(), PrevPage(), Print().</summary>
    public class ReportViewer : ASPxWebControl, IPostBackEventHandler
    {
        public ReportViewer() : base(HtmlTextWriterTag.Div) { }
        public XtraReport Report { get; set; }
        public string ReportName { get; set; }
        /// <summary>
        /// AutoSize is stored but never read, so the viewer's size does not follow the page as it
        /// does in DevExpress when AutoSize is set.
        /// </summary>
        public bool AutoSize { get; set; }
        public int PageIndex { get { return (int?)ViewState["PageIndex"] ?? 0; } set { ViewState["PageIndex"] = value; } }
        internal int PageCount { get { return Report == null ? 0 : Report.PrintingSystem.Document.PageCount; } }

        public override void DataBind()
        {
            base.DataBind();
            PageIndex = 0;
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int p;
            if (int.TryParse(eventArgument, out p)) PageIndex = p;
        }

        protected override void Render(HtmlTextWriter w)
        {
            if (Report != null && Report.PrintingSystem.Document.PageCount == 0) Report.CreateDocument();
            int count = PageCount;
            int index = Math.Max(0, Math.Min(PageIndex, count - 1));
            AddWrapperAttributes(w);
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            if (count > 0)
            {
                var doc = Report.PrintingSystem.Document;
                float scale = doc.ScaleFactor <= 0 ? 1 : doc.ScaleFactor;
                w.Write("<div class=\"dxrvPage\" style=\"position:relative;background:#fff;border:1px solid #999;width:"
                    + XRControl.Px(Report.PageWidth - Report.Margins.Left - Report.Margins.Right) + "px;padding:"
                    + XRControl.Px(Report.Margins.Top) + "px " + XRControl.Px(Report.Margins.Right) + "px;zoom:" + scale.ToString(CultureInfo.InvariantCulture) + "\">");
                w.Write(doc.Pages[index]);
                w.Write("</div>");
            }
            w.RenderEndTag();
            var p = new Dictionary<string, object>();
            p["pageIndex"] = index;
            p["pageCount"] = count;
            p["postBack"] = Page.ClientScript.GetPostBackEventReference(this, "@@");
            RenderClientObject(w, "ReportViewer", p);
        }
    }

    /// <summary>First / previous / next / last page and print buttons for the ReportViewer named by ReportViewerID.</summary>
    public class ReportToolbar : ASPxWebControl
    {
        public ReportToolbar() : base(HtmlTextWriterTag.Div) { }
        public string ReportViewerID { get; set; }
        /// <summary>
        /// ShowDefaultButtons is never read: all the buttons are drawn whatever its value, whereas
        /// in DevExpress it decides whether the default toolbar items are shown.
        /// </summary>
        public bool ShowDefaultButtons { get; set; }

        protected override void Render(HtmlTextWriter w)
        {
            ReportViewer viewer = null;
            for (Control c = NamingContainer; viewer == null && c != null; c = c.NamingContainer) viewer = c.FindControl(ReportViewerID ?? "") as ReportViewer;
            AddWrapperAttributes(w);
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            if (viewer != null)
            {
                if (viewer.Report != null && viewer.Report.PrintingSystem.Document.PageCount == 0) viewer.Report.CreateDocument();
                string js = "dx.get('" + viewer.ClientID + "')";
                int index = viewer.PageIndex, count = viewer.PageCount;
                Button(w, "|\u25C0", js + ".GotoPage(0)");
                Button(w, "\u25C0", js + ".PrevPage()");
                w.WriteEncodedText(" " + Math.Min(index + 1, Math.Max(count, 1)) + " / " + count + " ");
                Button(w, "\u25B6", js + ".NextPage()");
                Button(w, "\u25B6|", js + ".GotoPage(" + (count - 1) + ")");
                Button(w, "Print", js + ".Print()");
            }
            w.RenderEndTag();
        }

        static void Button(HtmlTextWriter w, string text, string script)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            w.AddAttribute(HtmlTextWriterAttribute.Value, text);
            w.AddAttribute(HtmlTextWriterAttribute.Onclick, script);
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
        }
    }
}
