// Stands in for DevExpress v11.1 (DevExpress.Web.ASPxGridView.Export): writes the rows of the grid named by
// GridViewID (after its filter, grouping and sorting, every page) to the response as an .xls workbook (NPOI) or a
// .pdf table (PDFsharp, with a CJK font from the system so Chinese text reads).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.Web.ASPxGridView.Export
{
    /// <summary>
    /// Exports the rows of the grid found by GridViewID to the HTTP response, as an .xls workbook
    /// built with NPOI or a .pdf table drawn with PDFsharp. The grid is looked up in this control's
    /// naming container first, then in each enclosing container. Both formats take header texts,
    /// raw values and display texts from Collect. The workbook stores dates, numbers and booleans
    /// as typed cells and writes other values as display text. The PDF draws display text in
    /// character-wrapped cells and starts a new page, repeating the header row, whenever the next
    /// row would cross the bottom margin. The Write*ToResponse overloads build the file in memory,
    /// then clear, fill and end the response.
    /// </summary>
    public class ASPxGridViewExporter : Control
    {
        public string GridViewID { get; set; }
        public string FileName { get; set; }
        public string PageHeader { get; set; }
        public bool Landscape { get; set; }
        /// <summary>
        /// Never read in this stub, so every shown row is exported whatever this holds.
        /// </summary>
        public string ExportedRowType { get; set; }

        ASPxGridView Grid
        {
            get
            {
                for (Control c = NamingContainer; c != null; c = c.NamingContainer)
                {
                    var g = c.FindControl(GridViewID) as ASPxGridView;
                    if (g != null) return g;
                }
                throw new InvalidOperationException("GridViewID '" + GridViewID + "' names no ASPxGridView.");
            }
        }

        string BaseName { get { return string.IsNullOrEmpty(FileName) ? (string.IsNullOrEmpty(GridViewID) ? "export" : GridViewID) : FileName; } }

        /// <summary>Header texts and the rows' cell texts / values, as the grid shows them.</summary>
        void Collect(out List<string> headers, out List<object[]> values, out List<string[]> texts)
        {
            var grid = Grid;
            var cols = grid.ColumnsInOrder.OfType<GridViewDataColumn>().Where(c => !string.IsNullOrEmpty(c.FieldName)).ToList();
            headers = cols.Select(c => c.HeaderText).ToList();
            values = new List<object[]>();
            texts = new List<string[]>();
            foreach (var row in grid.ShownRows)
            {
                values.Add(cols.Select(c => DataHelper.GetField(row, c.FieldName)).ToArray());
                texts.Add(cols.Select(c => grid.DisplayText(c, DataHelper.GetField(row, c.FieldName))).ToArray());
            }
        }

        public void WriteXlsToResponse() { WriteXlsToResponse(BaseName, true); }
        public void WriteXlsToResponse(bool saveAsFile) { WriteXlsToResponse(BaseName, saveAsFile); }

        public void WriteXlsToResponse(string fileName, bool saveAsFile)
        {
            using (var ms = new MemoryStream())
            {
                WriteXls(ms);
                Send(ms.ToArray(), fileName + ".xls", "application/vnd.ms-excel", saveAsFile);
            }
        }

        public void WriteXls(Stream stream)
        {
            List<string> headers; List<object[]> values; List<string[]> texts;
            Collect(out headers, out values, out texts);
            var book = new HSSFWorkbook();
            var sheet = book.CreateSheet(string.IsNullOrEmpty(GridViewID) ? "Sheet1" : GridViewID);
            var bold = book.CreateFont();
            bold.IsBold = true;
            var headStyle = book.CreateCellStyle();
            headStyle.SetFont(bold);
            var dateTimeStyle = book.CreateCellStyle();
            dateTimeStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
            var dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd");
            var head = sheet.CreateRow(0);
            for (int c = 0; c < headers.Count; c++)
            {
                var cell = head.CreateCell(c);
                cell.SetCellValue(headers[c]);
                cell.CellStyle = headStyle;
                // Every column is given a fixed width of 16 characters here, whatever width the
                // grid column has.
                sheet.SetColumnWidth(c, 16 * 256);
            }
            for (int r = 0; r < values.Count; r++)
            {
                var row = sheet.CreateRow(r + 1);
                for (int c = 0; c < headers.Count; c++)
                {
                    var cell = row.CreateCell(c);
                    object v = values[r][c];
                    if (v == null) continue;
                    if (v is DateTime) { cell.SetCellValue((DateTime)v); cell.CellStyle = ((DateTime)v).TimeOfDay == TimeSpan.Zero ? dateStyle : dateTimeStyle; }
                    else if (v is int || v is long || v is short || v is double || v is float || v is decimal) cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                    else if (v is bool) cell.SetCellValue((bool)v);
                    else cell.SetCellValue(texts[r][c]);
                }
            }
            book.Write(stream, true);
        }

        public void WritePdfToResponse() { WritePdfToResponse(BaseName, true); }
        public void WritePdfToResponse(bool saveAsFile) { WritePdfToResponse(BaseName, saveAsFile); }

        public void WritePdfToResponse(string fileName, bool saveAsFile)
        {
            using (var ms = new MemoryStream())
            {
                WritePdf(ms);
                Send(ms.ToArray(), fileName + ".pdf", "application/pdf", saveAsFile);
            }
        }

        public void WritePdf(Stream stream)
        {
            List<string> headers; List<object[]> values; List<string[]> texts;
            Collect(out headers, out values, out texts);
            CjkFontResolver.Install();
            var doc = new PdfDocument();
            doc.Info.Title = string.IsNullOrEmpty(PageHeader) ? BaseName : PageHeader;
            var font = new XFont(CjkFontResolver.Family, 8);
            var boldFont = new XFont(CjkFontResolver.Family, 8, XFontStyleEx.Bold);
            const double margin = 30, rowHeight = 16;
            PdfPage page = null;
            XGraphics gfx = null;
            double y = 0, colWidth = 0;
            for (int r = 0; r < values.Count || page == null; r++)
            {
                List<string>[] cells = gfx == null ? null : Wrap(gfx, texts[r], font, colWidth);
                if (page == null || y + RowHeight(cells, rowHeight) > page.Height.Point - margin)
                {
                    if (gfx != null) gfx.Dispose();
                    page = doc.AddPage();
                    page.Size = PdfSharp.PageSize.A4;
                    // Besides honouring Landscape, this stub also turns a page to landscape
                    // whenever there are more than six columns.
                    if (Landscape || headers.Count > 6) page.Orientation = PdfSharp.PageOrientation.Landscape;
                    gfx = XGraphics.FromPdfPage(page);
                    colWidth = (page.Width.Point - 2 * margin) / Math.Max(1, headers.Count);
                    y = margin;
                    if (!string.IsNullOrEmpty(PageHeader)) { gfx.DrawString(PageHeader, boldFont, XBrushes.Black, new XRect(margin, y, page.Width.Point - 2 * margin, rowHeight), XStringFormats.Center); y += rowHeight; }
                    y += DrawRow(gfx, Wrap(gfx, headers.ToArray(), boldFont, colWidth), boldFont, margin, y, colWidth, rowHeight, XBrushes.LightGray);
                    if (cells == null && r < values.Count) cells = Wrap(gfx, texts[r], font, colWidth);
                }
                if (cells != null) y += DrawRow(gfx, cells, font, margin, y, colWidth, rowHeight, null);
            }
            if (gfx != null) gfx.Dispose();
            doc.Save(stream, false);
        }

        const double lineHeight = 11;

        // each cell's text in lines that fit the column: a long value (a number with no spaces too) goes on in the next line
        static List<string>[] Wrap(XGraphics gfx, string[] cells, XFont font, double w)
        {
            var result = new List<string>[cells.Length];
            for (int c = 0; c < cells.Length; c++)
            {
                var lines = new List<string>();
                string line = "";
                foreach (char ch in cells[c] ?? "")
                {
                    if (line.Length > 0 && gfx.MeasureString(line + ch, font).Width > w - 4) { lines.Add(line); line = ""; }
                    line += ch;
                }
                lines.Add(line);
                result[c] = lines;
            }
            return result;
        }

        static double RowHeight(List<string>[] cells, double min)
        {
            int n = cells == null ? 1 : cells.Max(l => l.Count);
            return Math.Max(min, n * lineHeight + 5);
        }

        static double DrawRow(XGraphics gfx, List<string>[] cells, XFont font, double x, double y, double w, double min, XBrush fill)
        {
            double h = RowHeight(cells, min);
            for (int c = 0; c < cells.Length; c++)
            {
                var rect = new XRect(x + c * w, y, w, h);
                if (fill != null) gfx.DrawRectangle(fill, rect);
                gfx.DrawRectangle(XPens.Gray, rect);
                double top = y + (h - cells[c].Count * lineHeight) / 2;
                for (int i = 0; i < cells[c].Count; i++)
                    gfx.DrawString(cells[c][i], font, XBrushes.Black, new XRect(rect.X + 2, top + i * lineHeight, w - 4, lineHeight), XStringFormats.CenterLeft);
            }
            return h;
        }

        void Send(byte[] data, string fileName, string contentType, bool saveAsFile)
        {
            var response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = contentType;
            response.AddHeader("Content-Disposition", (saveAsFile ? "attachment" : "inline") + "; filename=" + HttpUtility.UrlPathEncode(fileName));
            response.BinaryWrite(data);
            response.End();
        }

        protected override void Render(HtmlTextWriter writer) { }
    }

    /// <summary>Gives PDFsharp one font that has Chinese glyphs: the first face of the system's WenQuanYi Zen Hei collection.</summary>
    internal class CjkFontResolver : IFontResolver
    {
        internal const string Family = "WenQuanYi Zen Hei";
        static readonly object Gate = new object();
        static byte[] face;

        internal static void Install()
        {
            lock (Gate)
            {
                if (GlobalFontSettings.FontResolver is CjkFontResolver) return;
                GlobalFontSettings.FontResolver = new CjkFontResolver();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("cjk", isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            lock (Gate)
            {
                if (face == null) face = FirstFace(File.ReadAllBytes(FontFile()));
                return face;
            }
        }

        static string FontFile()
        {
            foreach (var p in new[] { "/usr/share/fonts/truetype/wqy/wqy-zenhei.ttc", "/usr/share/fonts/wqy-zenhei/wqy-zenhei.ttc",
                Environment.ExpandEnvironmentVariables(@"%WINDIR%\Fonts\simhei.ttf") })
                if (File.Exists(p)) return p;
            throw new FileNotFoundException("No CJK font found (install fonts-wqy-zenhei).");
        }

        /// <summary>A TrueType collection (.ttc) holds several faces: copy the first out as a standalone .ttf.</summary>
        static byte[] FirstFace(byte[] data)
        {
            if (data.Length < 12 || data[0] != 't' || data[1] != 't' || data[2] != 'c' || data[3] != 'f') return data;
            int offset = (int)U32(data, 12);
            int numTables = (data[offset + 4] << 8) | data[offset + 5];
            int headerSize = 12 + 16 * numTables;
            var tables = new List<Tuple<int, int, int>>();
            int total = headerSize;
            for (int i = 0; i < numTables; i++)
            {
                int rec = offset + 12 + 16 * i;
                int tOffset = (int)U32(data, rec + 8), tLength = (int)U32(data, rec + 12);
                tables.Add(Tuple.Create(rec, tOffset, tLength));
                total += (tLength + 3) & ~3;
            }
            var result = new byte[total];
            Array.Copy(data, offset, result, 0, 12);
            int pos = headerSize;
            for (int i = 0; i < numTables; i++)
            {
                var t = tables[i];
                Array.Copy(data, t.Item1, result, 12 + 16 * i, 16);
                W32(result, 12 + 16 * i + 8, (uint)pos);
                Array.Copy(data, t.Item2, result, pos, t.Item3);
                pos += (t.Item3 + 3) & ~3;
            }
            return result;
        }

        static uint U32(byte[] b, int i) { return (uint)(b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]); }
        static void W32(byte[] b, int i, uint v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }
    }
}
