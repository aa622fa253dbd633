// Stand-in for Crystal Reports: the plain renderer behind ReportDocument.ExportToStream. Writes an A4 PDF listing the
// report name, then each table with its rows as text lines; byte[] columns that hold a picture (JPEG/PNG/BMP) are drawn.
// Fonts: DejaVu Sans (Debian fonts-dejavu-core) and, for Chinese text, Droid Sans Fallback (Debian fonts-droid-fallback) when present.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class PdfRenderer
    {
        const double Margin = 40, LineGap = 3;
        static readonly object fontLock = new object();
        static readonly string latinFile = FirstExisting("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", @"C:\Windows\Fonts\arial.ttf");
        static readonly string cjkFile = FirstExisting("/usr/share/fonts/truetype/droid/DroidSansFallbackFull.ttf", @"C:\Windows\Fonts\simhei.ttf");

        static string FirstExisting(params string[] paths) { return paths.FirstOrDefault(File.Exists); }

        sealed class FileFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(familyName == "StandIn CJK" && cjkFile != null ? "cjk" : "latin");
            }

            public byte[] GetFont(string faceName)
            {
                string file = faceName == "cjk" ? cjkFile : latinFile;
                if (file == null) throw new FileNotFoundException("No TrueType font for the report stand-in (install fonts-dejavu-core).");
                return File.ReadAllBytes(file);
            }
        }

        sealed class Writer
        {
            readonly PdfDocument document = new PdfDocument();
            readonly XFont latin, cjk;
            XGraphics graphics;
            PdfPage page;
            double y;

            public Writer(double size)
            {
                latin = new XFont("StandIn", size);
                cjk = new XFont("StandIn CJK", size);
                NewPage();
            }

            void NewPage()
            {
                graphics?.Dispose();
                page = document.AddPage();
                graphics = XGraphics.FromPdfPage(page);
                y = Margin;
            }

            double Room => page.Height.Point - Margin - y;

            static bool IsCjk(char c) { return c >= '\u2E80'; }

            /// <summary>Runs of text that take the same font.</summary>
            IEnumerable<(string text, XFont font)> Runs(string text, XFont l, XFont c)
            {
                int start = 0;
                for (int i = 1; i <= text.Length; i++)
                    if (i == text.Length || IsCjk(text[i]) != IsCjk(text[start]))
                    {
                        yield return (text.Substring(start, i - start), IsCjk(text[start]) ? c : l);
                        start = i;
                    }
            }

            double Width(string text, XFont l, XFont c) { return Runs(text, l, c).Sum(r => graphics.MeasureString(r.text, r.font).Width); }

            public void Line(string text, double size = 0, double indent = 0)
            {
                XFont l = size > 0 ? new XFont("StandIn", size) : latin, c = size > 0 ? new XFont("StandIn CJK", size) : cjk;
                double height = l.GetHeight() + LineGap, width = page.Width.Point - 2 * Margin - indent;
                foreach (string part in Wrap(text ?? "", width, l, c))
                {
                    if (Room < height) NewPage();
                    double x = Margin + indent;
                    foreach (var run in Runs(part, l, c))
                    {
                        graphics.DrawString(run.text, run.font, XBrushes.Black, new XPoint(x, y + l.GetHeight() * 0.8));
                        x += graphics.MeasureString(run.text, run.font).Width;
                    }
                    y += height;
                }
            }

            IEnumerable<string> Wrap(string text, double width, XFont l, XFont c)
            {
                int start = 0;
                while (start < text.Length)
                {
                    int end = start + 1;
                    while (end < text.Length && Width(text.Substring(start, end + 1 - start), l, c) <= width) end++;
                    yield return text.Substring(start, end - start);
                    start = end;
                }
                if (text.Length == 0) yield return "";
            }

            /// <summary>Draws a picture at most 200 x 120 points; false when the bytes are no picture PDFsharp reads.</summary>
            public bool Picture(byte[] bytes, double indent)
            {
                XImage image;
                try { image = XImage.FromStream(new MemoryStream(bytes)); }
                catch (Exception) { return false; }
                double scale = Math.Min(1, Math.Min(200 / image.PointWidth, 120 / image.PointHeight));
                double w = image.PointWidth * scale, h = image.PointHeight * scale;
                if (Room < h) NewPage();
                graphics.DrawImage(image, Margin + indent, y, w, h);
                y += h + LineGap;
                return true;
            }

            public void Save(Stream output)
            {
                graphics.Dispose();
                document.Save(output, false);
            }
        }

        public static void Render(string reportName, DataSet dataSet, Stream output)
        {
            lock (fontLock)
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new FileFontResolver();

            var writer = new Writer(9);
            writer.Line(reportName, 16);
            // Every column of every row of every table is listed here, and every byte[] column is
            // treated as a picture. Crystal Reports prints only the fields placed on the .rpt
            // layout, at the positions the layout gives them.
            if (dataSet != null)
                foreach (DataTable table in dataSet.Tables)
                {
                    writer.Line("");
                    writer.Line(table.TableName + " (" + table.Rows.Count + ")", 12);
                    foreach (DataRow row in table.Rows)
                    {
                        var pictures = new List<byte[]>();
                        var fields = new List<string>();
                        foreach (DataColumn column in table.Columns)
                        {
                            object value = row[column];
                            if (value is byte[] bytes) pictures.Add(bytes);
                            else fields.Add(column.ColumnName + ": " + (value == DBNull.Value ? "" : Convert.ToString(value)));
                        }
                        writer.Line(string.Join("; ", fields), 0, 10);
                        foreach (var bytes in pictures)
                            if (!writer.Picture(bytes, 10)) writer.Line("[" + bytes.Length + " bytes]", 0, 10);
                    }
                }
            writer.Save(output);
        }
    }
}
