// Stand-in for PdfiumViewer: PdfDocument and PdfRenderFlags, the members Utility/PdfToPicture.cs calls. Page count and
// page sizes (points) come from the PDF itself (read by PDFsharp); Render hands the page to poppler's pdftoppm (Debian
// poppler-utils), run on a temporary copy of the PDF, and reads its PNG back. Needs libgdiplus on Mono (System.Drawing).
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
        readonly string path;

        PdfDocument(IList<SizeF> pageSizes, string path) { PageSizes = pageSizes; this.path = path; }

        /// <summary>Reads the PDF and keeps a temporary copy of it for pdftoppm (deleted by Dispose).</summary>
        public static PdfDocument Load(Stream stream)
        {
            string path = Path.GetTempFileName();
            using (var file = File.Create(path)) stream.CopyTo(file);
            try
            {
                using (var pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import))
                    return new PdfDocument(pdf.Pages.Cast<PdfSharp.Pdf.PdfPage>()
                        .Select(p => new SizeF((float)p.Width.Point, (float)p.Height.Point)).ToList().AsReadOnly(), path);
            }
            catch { File.Delete(path); throw; }
        }

        public int PageCount => PageSizes.Count;

        public IList<SizeF> PageSizes { get; }

        /// <summary>Page (0-based) drawn by pdftoppm as a width x height bitmap, marked with the given resolution.</summary>
        public Image Render(int page, int width, int height, float dpiX, float dpiY, PdfRenderFlags flags)
        {
            if (page < 0 || page >= PageCount) throw new ArgumentOutOfRangeException(nameof(page));
            string png = path + "-" + (page + 1);
            var start = new ProcessStartInfo("pdftoppm", "-f " + (page + 1) + " -l " + (page + 1) + " -png -singlefile -scale-to-x " + Math.Max(1, width)
                + " -scale-to-y " + Math.Max(1, height) + (flags.HasFlag(PdfRenderFlags.Annotations) ? "" : " -hide-annotations") + " \"" + path + "\" \"" + png + "\"")
                { UseShellExecute = false, RedirectStandardError = true };
            using (var process = Process.Start(start))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0) throw new InvalidOperationException("pdftoppm failed: " + error);
            }
            try
            {
                using (var picture = new Bitmap(png + ".png"))
                {
                    var bitmap = new Bitmap(picture);
                    bitmap.SetResolution(dpiX, dpiY);
                    return bitmap;
                }
            }
            finally { File.Delete(png + ".png"); }
        }

        public void Dispose() { File.Delete(path); }
    }
}
