// Stand-in for the ERP REST service's Print controller: the stored document that the print param
// names, laid out as a PDF with PDFsharp (every field of the document, nested ones by path), answered
// as the bytes of TResult<byte[]>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace NetOpenXRest
{
    /// <summary>
    /// Maps a print route to its controller and takes the first stored document that matches the
    /// parameters. It renders a deep copy of that document as a PDF listing every non-null value by
    /// its JSON path, and starts a new page once the line position passes 800.
    /// </summary>
    static class Printing
    {
        static readonly Dictionary<string, string> controllers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["ItemSlipsPrinting"] = "ItemSlips",
            ["GLSlipsPrinting"] = "GLSlips",
            ["CheckAndPNotesMainPrinting"] = "CheckAndPNotesMain",
            ["StatementsHeaderPrinting"] = "StatementsHeader",
            ["SafeDepositsPrinting"] = "SafeDeposits",
        };

        public static object Print(Store store, string route, JObject param, ref int status)
        {
            if (!controllers.TryGetValue(route, out string controller))
            {
                status = 404;
                return Program.Fail("404", "no such print call: " + route);
            }
            JObject doc = Controllers.Matching(store, controller, param).FirstOrDefault();
            if (doc == null)
            {
                status = 404;
                return Program.Fail("404", controller + ": no document fits " + param.ToString(Newtonsoft.Json.Formatting.None));
            }
            return Program.Ok(Pdf(controller + " " + Controllers.KeyOf(controller, doc), "Design " + ((int?)param["DesignNumber"] ?? 0), doc));
        }

        static byte[] Pdf(string title, string design, JObject doc)
        {
            doc = (JObject)doc.DeepClone();
            var pdf = new PdfDocument();
            pdf.Info.Title = title;
            var font = new XFont("DejaVu Sans", 9);
            XGraphics page = null;
            double y = 0;
            var lines = new List<string> { design, "" };
            lines.AddRange(doc.Descendants().OfType<JValue>().Where(v => v.Type != JTokenType.Null).Select(v => v.Path + ": " + (v.Type == JTokenType.Date ? ((DateTime)v).ToString("yyyy-MM-dd") : v.ToString())));
            foreach (string line in lines)
            {
                if (page == null || y > 800)
                {
                    page = XGraphics.FromPdfPage(pdf.AddPage());
                    page.DrawString(title, new XFont("DejaVu Sans", 14, XFontStyle.Bold), XBrushes.Black, 40, 50);
                    y = 80;
                }
                page.DrawString(line, font, XBrushes.Black, 40, y);
                y += 13;
            }
            using (var stream = new MemoryStream())
            {
                pdf.Save(stream, false);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// PDFsharp reads the DejaVu TrueType files itself (no GDI font lookup under Mono); on Windows
        /// Arial stands in for them.
        /// </summary>
        public static void UseSystemFonts() => GlobalFontSettings.FontResolver = new FileFonts();

        class FileFonts : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new FontResolverInfo(isBold ? "Bold" : "Regular");

            public byte[] GetFont(string faceName)
            {
                bool bold = faceName == "Bold";
                string dejaVu = "/usr/share/fonts/truetype/dejavu/" + (bold ? "DejaVuSans-Bold.ttf" : "DejaVuSans.ttf");
                return File.ReadAllBytes(File.Exists(dejaVu) ? dejaVu : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), bold ? "arialbd.ttf" : "arial.ttf"));
            }
        }
    }
}
