// Stand-in for PdfiumViewer: PdfDocument and PdfRenderFlags, the members Utility/PdfToPicture.cs calls. Page count and
// page sizes (points) come from the PDF itself (read by PDFsharp); Render draws no page content, only a white page with
// its number. Needs libgdiplus on Mono (System.Drawing).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using PdfSharp.Pdf.IO;

namespace PdfiumViewer
{
    [Flags]
    public enum PdfRenderFlags { None = 0, Annotations = 1 }

    public class PdfDocument : IDisposable
    {
        PdfDocument(IList<SizeF> pageSizes) { PageSizes = pageSizes; }

        public static PdfDocument Load(Stream stream)
        {
            using (var pdf = PdfReader.Open(stream, PdfDocumentOpenMode.Import))
                return new PdfDocument(pdf.Pages.Cast<PdfSharp.Pdf.PdfPage>()
                    .Select(p => new SizeF((float)p.Width.Point, (float)p.Height.Point)).ToList().AsReadOnly());
        }

        public int PageCount => PageSizes.Count;

        public IList<SizeF> PageSizes { get; }

        /// <summary>A width x height bitmap at the given resolution for page (0-based): white, with "page/count" in its middle.</summary>
        public Image Render(int page, int width, int height, float dpiX, float dpiY, PdfRenderFlags flags)
        {
            if (page < 0 || page >= PageCount) throw new ArgumentOutOfRangeException(nameof(page));
            var bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            bitmap.SetResolution(dpiX, dpiY);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(1, Math.Min(width, height) / 10f), GraphicsUnit.Pixel))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                graphics.Clear(Color.White);
                graphics.DrawString((page + 1) + "/" + PageCount, font, Brushes.Black, new RectangleF(0, 0, bitmap.Width, bitmap.Height), format);
            }
            return bitmap;
        }

        public void Dispose() { }
    }
}
