/*
 * Renders every page of each input PDF stream to an image with PdfiumViewer. Each image is turned
 * into bytes, wrapped in a memory stream and appended to the caller's list. The list holds the
 * first document's pages in order, then the next document's.
 */
using System.Collections.Generic;
using System.IO;
using System.Web;
using PdfiumViewer;
using System.Drawing;

namespace Interface.Utility
{
    public class PdfToPicture
    {

        public static void RenderPage(IList<Stream> pdfStream, ref IList<Stream> imageStream)
        {
            
            foreach (var item in pdfStream)
            {
                using (PdfDocument pdfDoc = PdfDocument.Load(item))
                {
                    int pageSize = pdfDoc.PageCount;
                    IList<SizeF> Paper = pdfDoc.PageSizes;
                    PdfToPicture cm = new PdfToPicture();
                    // Page numbers start at 1; GetPageImage subtracts one for the zero-based index
                    // that Render takes.
                    for (int i = 1; i <= pageSize; i++)
                    {
                        Size size = new Size();
                        // The page size is cast straight to pixel dimensions, dropping fractions:
                        // 595.3 by 841.9 becomes 595 by 841.
                        size.Height = (int)(Paper[i - 1].Height);
                        size.Width = (int)(Paper[i - 1].Width);
                        // The image is disposed once its bytes are copied into the new stream.
                        using (Image img = GetPageImage(i, size, pdfDoc, 300))
                        {
                            imageStream.Add(BytesToStream(ImageToByteArray(img)));
                        }
                    }
                }
            }
        }
        private static Image GetPageImage(int pageNumber, Size size, PdfDocument document, int dpi)
        {
            return document.Render(pageNumber - 1, size.Width, size.Height, dpi, dpi, PdfRenderFlags.Annotations);
        }

        public static byte[] ImageToByteArray(Image img)
        {
            ImageConverter converter = new ImageConverter();
            var tmp = (byte[])converter.ConvertTo(img, typeof(byte[]));
            return tmp;
        }
        public static byte[] StreamToBytes(Stream stream)
        {
            // Needs a seekable stream. After reading, it rewinds to the start so the stream can be
            // read again.
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);
            return bytes;
        }

        /// <summary>
        /// byte[]转换成Stream
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static Stream BytesToStream(byte[] bytes)
        {
            Stream stream = new MemoryStream(bytes);
            return stream;
        }
    }
}
