// Stand-in for DevExpress WinForms (XtraPrinting and the grid's ExportToPdf/ExportToXlsx): the view's
// printable columns and rows, with the RTF page header as text, written as a PDF through PDFsharp
// and as a workbook through ClosedXML.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting
{
    public class XtraPageSettings
    {
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
    }

    /// <summary>The document an export builds; PrintInitialize handlers set its page.</summary>
    public class PrintingSystemBase
    {
        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        public event PrintInitializeEventHandler PrintInitialize;

        /// <summary>Columns that exports carry: visible ones not marked Printable False, in view order.</summary>
        List<GridColumn> PrintColumns() => VisibleColumns.Where(c => c.OptionsColumn.Printable != DefaultBoolean.False).ToList();

        bool PrintsSelector => ShowsSelector && OptionsSelection.ShowCheckBoxSelectorInPrintExport == DefaultBoolean.True;

        string[] HeaderLines() => RtfText.ToLines(OptionsPrint.RtfPageHeader);

        /// <summary>Writes the view's rows as a PDF: the page header's lines, then a table of the printable columns on as many pages as it takes.</summary>
        public void ExportToPdf(string filePath)
        {
            var printingSystem = new PrintingSystemBase();
            PrintInitialize?.Invoke(this, new PrintInitializeEventArgs(printingSystem));
            ExportFonts.Register();

            var columns = PrintColumns();
            var captions = columns.Select(c => c.GetCaption(_properties)).ToList();
            var widths = columns.Select(c => (double)Math.Max(c.Width, c.MinWidth)).ToList();
            if (PrintsSelector) { captions.Insert(0, string.Empty); widths.Insert(0, 14); }

            var document = new PdfDocument();
            var options = new XPdfFontOptions(PdfFontEncoding.Unicode);
            var font = new XFont(ExportFonts.Family, 7, XFontStyle.Regular, options);
            var bold = new XFont(ExportFonts.Family, 7, XFontStyle.Bold, options);
            var headerFont = new XFont(ExportFonts.Family, 9, XFontStyle.Regular, options);
            const double margin = 28, rowHeight = 13;
            var header = HeaderLines();

            PdfPage page = null;
            XGraphics gfx = null;
            double y = 0, usable = 0;
            double[] scaled = null;

            void NewPage()
            {
                gfx?.Dispose();
                page = document.AddPage();
                page.Size = PageSizeOf(printingSystem.PageSettings.PaperKind);
                page.Orientation = printingSystem.PageSettings.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
                gfx = XGraphics.FromPdfPage(page);
                usable = page.Width.Point - 2 * margin;
                double total = widths.Sum();
                // AutoWidth fits the columns to the page; without it they keep their widths unless they would run off it.
                double factor = OptionsPrint.AutoWidth || total > usable ? usable / Math.Max(1, total) : 1;
                scaled = widths.Select(w => w * factor).ToArray();
                y = margin;
                foreach (var line in header)
                {
                    gfx.DrawString(line, headerFont, XBrushes.Black, new XRect(margin, y, usable, 12), XStringFormats.TopLeft);
                    y += 12;
                }
                if (header.Length > 0) y += 6;
                DrawRow(captions, bold, XBrushes.Gainsboro, true);
            }

            var formats = columns.Select(c => c.AppearanceCell.GetHAlignment(HorzAlignment.Near) == HorzAlignment.Far ? XStringFormats.CenterRight
                : c.AppearanceCell.GetHAlignment(HorzAlignment.Near) == HorzAlignment.Center ? XStringFormats.Center : XStringFormats.CenterLeft).ToList();
            if (PrintsSelector) formats.Insert(0, XStringFormats.Center);

            void DrawRow(IList<string> texts, XFont rowFont, XBrush fill, bool captions = false)
            {
                double x = margin;
                for (int i = 0; i < texts.Count; i++)
                {
                    var cell = new XRect(x, y, scaled[i], rowHeight);
                    if (fill != null) gfx.DrawRectangle(fill, cell);
                    gfx.DrawRectangle(XPens.Silver, cell);
                    gfx.Save();
                    gfx.IntersectClip(cell);
                    gfx.DrawString(texts[i] ?? string.Empty, rowFont, XBrushes.Black, new XRect(x + 2, y, scaled[i] - 4, rowHeight), captions ? XStringFormats.CenterLeft : formats[i]);
                    gfx.Restore();
                    x += scaled[i];
                }
                y += rowHeight;
            }

            NewPage();
            for (int handle = 0; handle < _rows.Count; handle++)
            {
                if (y + rowHeight > page.Height.Point - margin) NewPage();
                var texts = columns.Select(c => GetDisplayText(handle, c)).ToList();
                if (PrintsSelector) texts.Insert(0, _selected.Contains(_rows[handle]) ? "✓" : string.Empty);
                DrawRow(texts, font, OptionsPrint.EnableAppearanceOddRow && handle % 2 == 1 ? XBrushes.WhiteSmoke : null);
            }
            gfx.Dispose();
            document.Save(filePath);
        }

        /// <summary>Writes the view's rows as an .xlsx workbook: the page header's lines, the captions, then one row per grid row with its typed values.</summary>
        public void ExportToXlsx(string filePath)
        {
            var columns = PrintColumns();
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add("Sheet1");
                int row = 1, offset = PrintsSelector ? 1 : 0;
                foreach (var line in HeaderLines()) sheet.Cell(row++, 1).Value = line;
                if (row > 1) row++;
                for (int i = 0; i < columns.Count; i++)
                {
                    var cell = sheet.Cell(row, i + 1 + offset);
                    cell.Value = columns[i].GetCaption(_properties);
                    cell.Style.Font.Bold = true;
                    cell.Style.Fill.BackgroundColor = XLColor.Gainsboro;
                    sheet.Column(i + 1 + offset).Width = Math.Max(columns[i].Width, columns[i].MinWidth) / 7.0;
                }
                for (int handle = 0; handle < _rows.Count; handle++)
                {
                    row++;
                    if (PrintsSelector) sheet.Cell(row, 1).Value = _selected.Contains(_rows[handle]);
                    for (int i = 0; i < columns.Count; i++)
                    {
                        var cell = sheet.Cell(row, i + 1 + offset);
                        object value = GetRowCellValue(handle, columns[i].FieldName);
                        switch (value)
                        {
                            case DateTime date: cell.Value = date; cell.Style.DateFormat.Format = CultureShortDate(); break;
                            case double _: case decimal _: case float _: case int _: case long _: case short _:
                                cell.Value = Convert.ToDouble(value); break;
                            default: cell.Value = GetDisplayText(handle, columns[i]); break;
                        }
                        if (OptionsPrint.EnableAppearanceOddRow && handle % 2 == 1) cell.Style.Fill.BackgroundColor = XLColor.WhiteSmoke;
                    }
                }
                workbook.SaveAs(filePath);
            }
        }

        static string CultureShortDate() => System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

        static PageSize PageSizeOf(PaperKind kind)
        {
            switch (kind)
            {
                case PaperKind.A3: return PageSize.A3;
                case PaperKind.A5: return PageSize.A5;
                case PaperKind.Letter: return PageSize.Letter;
                case PaperKind.Legal: return PageSize.Legal;
                // Paper kinds other than A3, A5, Letter and Legal fall back to A4 in this stub,
                // unlike DevExpress, which prints on the paper kind that PageSettings names.
                default: return PageSize.A4;
            }
        }
    }

    /// <summary>Gives PDFsharp the bytes of a TrueType font of the machine, so exports embed the glyphs they use on any OS.</summary>
    sealed class ExportFonts : IFontResolver
    {
        internal const string Family = "Export Sans";
        static readonly object Lock = new object();
        readonly string _regular, _bold;

        ExportFonts(string regular, string bold) { _regular = regular; _bold = bold ?? regular; }

        internal static void Register()
        {
            lock (Lock)
            {
                if (GlobalFontSettings.FontResolver != null) return;
                string windows = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                var candidates = new[]
                {
                    (Path.Combine(windows, "arial.ttf"), Path.Combine(windows, "arialbd.ttf")),
                    ("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf"),
                    ("/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Bold.ttf"),
                };
                foreach (var (regular, bold) in candidates)
                {
                    if (!File.Exists(regular)) continue;
                    GlobalFontSettings.FontResolver = new ExportFonts(regular, File.Exists(bold) ? bold : null);
                    return;
                }
                throw new FileNotFoundException("No TrueType font (Arial, DejaVu Sans or Liberation Sans) was found for the PDF export.");
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) =>
            new FontResolverInfo(isBold ? "bold" : "regular", false, isItalic);

        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName == "bold" ? _bold : _regular);
    }

    /// <summary>The plain text of an RTF fragment, line by line.</summary>
    static class RtfText
    {
        static readonly HashSet<string> SkippedGroups = new HashSet<string> { "fonttbl", "colortbl", "stylesheet", "info", "pict", "generator", "listtable", "listoverridetable", "rsidtbl", "themedata", "latentstyles", "datastore" };

        internal static string[] ToLines(string rtf)
        {
            if (string.IsNullOrEmpty(rtf)) return new string[0];
            if (!rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
                return rtf.Replace("\r", string.Empty).Split('\n').Where(l => l.Trim().Length > 0).ToArray();
            var text = new StringBuilder();
            var skipStack = new Stack<bool>();
            bool skip = false;
            int skipAfterUnicode = 1, pendingSkip = 0;
            Encoding ansi = Encoding.GetEncoding(1252);
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{') { skipStack.Push(skip); continue; }
                if (c == '}') { skip = skipStack.Count > 0 && skipStack.Pop(); continue; }
                if (c == '\r' || c == '\n') continue;
                if (c != '\\')
                {
                    if (pendingSkip > 0) { pendingSkip--; continue; }
                    if (!skip) text.Append(c);
                    continue;
                }
                if (++i >= rtf.Length) break;
                c = rtf[i];
                if (c == '\\' || c == '{' || c == '}') { if (!skip) text.Append(c); continue; }
                if (c == '*') { skip = true; continue; }
                if (c == '\'')
                {
                    var hex = rtf.Substring(i + 1, Math.Min(2, rtf.Length - i - 1));
                    i += hex.Length;
                    if (pendingSkip > 0) { pendingSkip--; continue; }
                    if (!skip) text.Append(ansi.GetString(new[] { Convert.ToByte(hex, 16) }));
                    continue;
                }
                if (!char.IsLetter(c)) continue;
                int start = i;
                while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                string word = rtf.Substring(start, i - start);
                int paramStart = i;
                if (i < rtf.Length && (rtf[i] == '-' || char.IsDigit(rtf[i]))) { i++; while (i < rtf.Length && char.IsDigit(rtf[i])) i++; }
                int.TryParse(rtf.Substring(paramStart, i - paramStart), out int parameter);
                if (i < rtf.Length && rtf[i] != ' ') i--;
                switch (word)
                {
                    case "par": case "line": case "row": if (!skip) text.Append('\n'); break;
                    case "tab": case "cell": if (!skip) text.Append('\t'); break;
                    case "ansicpg": try { ansi = Encoding.GetEncoding(parameter); } catch (Exception) { } break;
                    case "uc": skipAfterUnicode = parameter; break;
                    case "u": if (!skip) text.Append((char)(parameter < 0 ? parameter + 65536 : parameter)); pendingSkip = skipAfterUnicode; break;
                    default: if (SkippedGroups.Contains(word)) skip = true; break;
                }
            }
            return text.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
        }
    }
}
