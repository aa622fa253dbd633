/*
 * Turns Crystal Reports templates into PDF or Excel output and merges several PDF streams into one
 * with PdfSharp, also supplying Code128 barcode helpers. The instance methods share one
 * ReportDocument field. Each one loads an .rpt template into it, binds a DataSet (and, for the
 * file export, report parameters), optionally resizes or lays out image fields, exports, and then
 * disposes the document. The static merge methods open the first stream as the output document and
 * import the pages of each later stream into it. They then return the result as an HTTP response
 * or save it under a date-based upload folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Hosting;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Data.Common;
using PdfSharp.Pdf.IO;
using System.Drawing;
using Barcode;
using Code128Convert;
using System.Text.RegularExpressions;
namespace Interface.Utility
{
	public class CrystalReportPrint
	{
		/// <summary>
		/// Shared by the instance methods: each Create method loads a template into it and disposes
		/// it after exporting.
		/// </summary>
		private ReportDocument rptDocument;

		public CrystalReportPrint()
		{
			rptDocument = new ReportDocument();
		}

		/// <summary>
		/// Disposes the report document when the object is finalized, in addition to the disposal
		/// at the end of each export method.
		/// </summary>
		~CrystalReportPrint()
		{
			rptDocument.Dispose();
		}
        /// <summary>
        /// pdf合并输出
        /// </summary>
        /// <param name="liststream"></param>
        /// <returns></returns>
        public static HttpResponseMessage HttpResponseMessage(IList<Stream> liststream,string fileName="")
		{
			// Starts as an empty 200 OK response; with an empty list pdfOut stays null and this
			// response is returned without content.
			HttpResponseMessage result = new HttpResponseMessage(HttpStatusCode.OK);

            PdfSharp.Pdf.PdfDocument pdfOut = null;
            for (int i=0;i<liststream.Count;i++)
            {
                // The first stream becomes the output document, opened for modification; later
                // streams are opened in Import mode, which PdfSharp needs before their pages can
                // be added to another document.
                if (i.Equals(0))
                {
                    pdfOut  = PdfReader.Open(liststream[i]);
                }
                else
                {
                    var pdf = PdfReader.Open(liststream[i], PdfDocumentOpenMode.Import);
                    var pages = pdf.Pages;
                    for(int j=0;j< pages.Count;j++)
                    {
                        // Pages are appended in list order, so streams of 2 and 3 pages give a
                        // 5-page result, first stream first.
                        pdfOut.Pages.Add(pages[j]);
                    }
                    
                }

            }
            if (pdfOut != null)
            {
                MemoryStream fs = new MemoryStream();
                // The false argument keeps the memory stream open so StreamContent can still read
                // it after saving.
                pdfOut.Save(fs, false);
                pdfOut.Dispose();

                // Advertises byte-range support to the client.
                result.Headers.AcceptRanges.Add("bytes");
                result.StatusCode = System.Net.HttpStatusCode.OK;
                result.Content = new StreamContent(fs);
                if (!string.IsNullOrEmpty(fileName))
                {
                    // The disposition header, of type "render", is only added when a file name is
                    // given.
                    result.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("render");
                    result.Content.Headers.ContentDisposition.FileName = fileName;
                }
                result.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/pdf");
                // The length covers the whole merged buffer.
                result.Content.Headers.ContentLength = fs.Length;
            }
            return result;
		}
        /// <summary>
        /// pdf合并导出文件
        /// </summary>
        /// <param name="liststream"></param>
        /// <returns></returns>
        public static string SavePdf(IList<Stream> liststream)
        {
            
            // Same merge as the HTTP variant: the first stream is the target, later ones are
            // imported page by page.
            PdfSharp.Pdf.PdfDocument pdfOut = null;
            for (int i = 0; i < liststream.Count; i++)
            {
                if (i.Equals(0))
                {
                    pdfOut = PdfReader.Open(liststream[i]);
                }
                else
                {
                    var pdf = PdfReader.Open(liststream[i], PdfDocumentOpenMode.Import);
                    var pages = pdf.Pages;
                    for (int j = 0; j < pages.Count; j++)
                    {
                        pdfOut.Pages.Add(pages[j]);
                    }
                }
            }
            // Output folder is <Upload setting>\<year-month>\<year-month-day>, created on demand.
            string path = ConfigurationManager.AppSettings["Upload"];
            path += "\\" + BasCommon.GetCurrentDateTime().ToString("yyyy-MM");
            path += "\\" + BasCommon.GetCurrentDateTime().ToString("yyyy-MM-dd");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // An upper-case GUID gives each save a new file name; the full path is returned to the
            // caller.
            var uploadpath = path + "\\" + Guid.NewGuid().ToString().ToUpper() + ".pdf";
            pdfOut.Save(uploadpath);
            return uploadpath;
        }
        /// <summary>
        /// pdf文件转换输出流
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static HttpResponseMessage HttpResponseMessage(string file)
        {
            // Opened read-only with FileShare.ReadWrite so other processes may keep the file open
            // for writing; the StreamContent owns the stream from here on.
            HttpResponseMessage result = new HttpResponseMessage(System.Net.HttpStatusCode.OK)
            {
                Content = new StreamContent(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            };
            result.Content.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");

            return result;
        }
		/// <summary>
        /// 生成一个pdf
        /// </summary>
        /// <param name="rptName"></param>
        /// <param name="dataSet"></param>
        /// <returns></returns>
        public Stream CreatePDF(string rptName, DataSet dataSet, IList<ImageSizeData> img = null, IDictionary<int, IList<ImageSizeData>> imgHeight = null)
        {
            // The template path is <RptDirectory>\<rptName>.rpt; OpenReportByTempCopy makes the
            // engine work from a temporary copy of the file.
            string directory = ConfigurationManager.AppSettings["RptDirectory"];
            rptDocument.Load(string.Format("{0}\\{1}.rpt", directory, rptName), OpenReportMethod.OpenReportByTempCopy);
            // With a null dataSet the report keeps whatever data source is saved in the template.
            if (dataSet != null)
            {
                rptDocument.SetDataSource(dataSet);
            }
            if (img != null)
            {
                // For each entry, the blob field named by Key keeps its width and gets a height
                // that preserves the image's aspect ratio.
                for (int i = 0; i < img.Count; i++)
                {
                    ImageSizeData dicImageSize = img[i];
                    BlobFieldObject forderPhoto = null;
                    try
                    {
                        // Any exception from the lookup leaves forderPhoto null, so keys that
                        // don't resolve to a BlobFieldObject are skipped.
                        forderPhoto = rptDocument.ReportDefinition.ReportObjects[dicImageSize.Key] as BlobFieldObject;
                    }
                    catch (Exception)
                    {

                    }
                    if (forderPhoto != null)
                    {
                        // Example: field width 2000 and an 800x600 image give a height of
                        // 2000*600/800 = 1500.
                        int height = Convert.ToInt32(forderPhoto.Width * dicImageSize.Height / dicImageSize.Width);
                        forderPhoto.Height = height;
                    }
                }
            }
            // Flow layout per group: the images of group key k go between the left edge and top of
            // text object "图k_Start" and the left edge of "图k_End". Each image keeps its height
            // and gets a width scaled from its aspect ratio. Its caption field Key+"_T" takes the
            // same width and sits directly below it.
            if (imgHeight != null)
            {
                IDictionary<int, ImgPoorLeftData> dic = new Dictionary<int, ImgPoorLeftData>();
                int lpic = 0;
                int hpic = 0;
                int left = 0;
                int leftright = 0;
                int top = 0;
                int linenum = 0;
                int lpicnum = 0;
                int lineBase = 0;
                foreach (KeyValuePair<int, IList<ImageSizeData>> list in imgHeight)
                {
                    int key1 = list.Key;

                    // A missing marker object makes this cast or lookup throw; unlike the img
                    // branch, nothing is caught here.
                    TextObject objtextleftImage = (TextObject)rptDocument.ReportDefinition.ReportObjects["图" + key1.ToString() + "_Start"];
                    left = objtextleftImage.Left;
                    leftright = ((TextObject)rptDocument.ReportDefinition.ReportObjects["图" + key1.ToString() + "_End"]).Left;
                    top = objtextleftImage.Top;
                    linenum = 0;
                    lpicnum = 0;
                    for (int i = 0; i < list.Value.Count; i++)
                    {
                        ImageSizeData datalist = list.Value[i];
                        BlobFieldObject objImage = (BlobFieldObject)rptDocument.ReportDefinition.ReportObjects[datalist.Key];
                        FieldObject objImageName = (FieldObject)rptDocument.ReportDefinition.ReportObjects[datalist.Key + "_T"];
                        objImage.Width = Convert.ToInt32(objImage.Height * datalist.Width / datalist.Height);
                        objImageName.Width = objImage.Width;
                        if (i == 0)
                        {
                            linenum = 0;
                            lpicnum = 0;
                            objImage.Left = left;
                            objImageName.Left = objImage.Left;
                            objImage.Top = top;
                            objImageName.Top = objImage.Top + objImage.Height;
                            lpic = objImage.Left + objImage.Width;
                            // Row height for the whole group comes from the first image plus its
                            // caption, so later rows are spaced by this value.
                            hpic = objImage.Height + objImageName.Height;
                        }
                        else
                        {

                            // lpic is the right edge of the previous image. Example: left 0, limit
                            // 5000, first width 2000 gives lpic 2000. A second of width 2500 fits
                            // (4500 ≤ 5000), goes at 2120 and ends at 4620. A third of width 1000
                            // (5620 > 5000) starts row 1 at top + hpic.
                            if (lpic + objImage.Width > leftright)
                            {
                                //换行
                                linenum++;
                                lpicnum = 0;
                                objImage.Left = left;
                                objImageName.Left = objImage.Left;
                                objImage.Top = top + hpic * linenum;
                                objImageName.Top = objImage.Top + objImage.Height;
                                lpic = objImage.Left + objImage.Width;

                            }
                            else
                            {
                                lpicnum++;
                                // Images on the same row are separated by a gap of 120.
                                objImage.Left = lpic + 120;
                                objImageName.Left = objImage.Left;
                                objImage.Top = top + hpic * linenum;
                                objImageName.Top = objImage.Top + objImage.Height;
                                lpic = objImage.Left + objImage.Width;
                            }
                        }
                        // Rows are keyed by lineBase + linenum, so rows of all groups share one
                        // running index.
                        if (!dic.ContainsKey(lineBase + linenum))
                        {
                            dic.Add(lineBase + linenum, new ImgPoorLeftData());
                            dic[lineBase + linenum].Name = new List<string>();
                            dic[lineBase + linenum].ChangePoor = 0;
                        }
                        dic[lineBase + linenum].Name.Add(datalist.Key);
                        // Overwritten for every image, so ChangePoor ends as the space left to the
                        // right of the row's last image.
                        dic[lineBase + linenum].ChangePoor = leftright - lpic;
                    }
                    // Advances by the number of rows this group used, so the next group's rows get
                    // new keys.
                    lineBase += linenum + 1;
                }
                foreach (KeyValuePair<int, ImgPoorLeftData> keyValue in dic)
                {
                    // Centers each row by shifting it right by half its leftover space; in the
                    // example above row 0 has 5000 - 4620 = 380 left and moves by 190.
                    int Point = keyValue.Value.ChangePoor / 2;
                    foreach (var item in keyValue.Value.Name)
                    {
                        BlobFieldObject objImage = (BlobFieldObject)rptDocument.ReportDefinition.ReportObjects[item];
                        FieldObject objImageName = (FieldObject)rptDocument.ReportDefinition.ReportObjects[item + "_T"];
                        objImage.Left = objImage.Left + Point;
                        objImageName.Left = objImage.Left;
                    }
                }
            }
            // Exports to an in-memory PDF and then disposes the document.
            Stream stream = rptDocument.ExportToStream(ExportFormatType.PortableDocFormat);
            rptDocument.Dispose();
            return stream;
        }

        /// <summary>
        /// 生成一个Excel
        /// </summary>
        /// <param name="rptName"></param>
        /// <param name="dataSet"></param>
        /// <returns></returns>
        public Stream CreateExcel(string rptName, DataSet dataSet, string ConfiguraStr)
        {
            // The template path is <application root><ConfiguraStr>/<rptName>.rpt; no report
            // parameters are set here.
            string path = HostingEnvironment.MapPath("~/");
            string reportFilePath = path + ConfiguraStr;
            rptDocument.Load(string.Format("{0}/{1}.rpt", reportFilePath, rptName));
            if (dataSet != null)
            {
                rptDocument.SetDataSource(dataSet);
            }
            Stream stream = rptDocument.ExportToStream(ExportFormatType.Excel);
            rptDocument.Dispose();
            return stream;
        }
        /// <summary>
        /// 创建PDF文件
        /// </summary>
        /// <param name="rptName">报表文件名不带扩展名</param>
        /// <param name="pdfName">PDF文件名不带扩展名</param>
        /// <param name="dataSet">DataSet数据集</param>
        /// <param name="userId">用户Id</param>
        /// <param name="ConfiguraStr">配置文件Str</param>
        /// <param name="rptParams">报表参数</param>
        /// <returns></returns>
        public string CreatePDF(string rptName, string pdfName, DataSet dataSet, string userId, string ConfiguraStr, params CRParam[] rptParams)
        {
            // Output goes to <application root><ReportReleaseDirectory>/<userId>/<pdfName>.pdf, so
            // each user gets a folder.
            string path = HostingEnvironment.MapPath("~/");
            string reportFilePath = path + ConfiguraStr;
            string rptReleasePath = path + System.Configuration.ConfigurationManager.AppSettings["ReportReleaseDirectory"];
            string pdfFilePath = string.Format("{0}/{1}/{2}.pdf", rptReleasePath, userId, pdfName);

            rptDocument.Load(string.Format("{0}/{1}.rpt", reportFilePath, rptName));

            if (dataSet != null)
            {
                rptDocument.SetDataSource(dataSet);
            }

            // Parameters are applied by name after the data source is bound.
            if (rptParams != null)
            {
                foreach (CRParam p in rptParams)
                {
                    rptDocument.SetParameterValue(p.Key, p.Value);
                }
            }

            // Creates the per-user folder when it doesn't exist yet.
            DirectoryInfo dir = new FileInfo(pdfFilePath).Directory;

            if (!dir.Exists)
            {
                dir.Create();
            }

            rptDocument.ExportToDisk(ExportFormatType.PortableDocFormat, pdfFilePath);
            rptDocument.Dispose();

            return pdfFilePath;
        }
        /// <summary>
        /// Sizes the buffer from stream.Length and fills it with one Read from the current
        /// position. It then rewinds to the start so the caller can read the stream again, which
        /// requires a seekable stream.
        /// </summary>
        public static byte[] StreamToBytes(Stream stream)
        {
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
            // The MemoryStream wraps the given array and starts at position 0.
            Stream stream = new MemoryStream(bytes);
            return stream;
        }
        /// <summary>
        /// Picks a Code128 encoding: any ASCII letter sends the whole string through Code128B.
        /// Otherwise pairs of characters go through Code128C, and an odd last character goes
        /// through B. For example "12345" becomes C("1234") + B("5").
        /// </summary>
        public static string ToBarcodeType(string barcode)
        {
            //正则表达式
            Regex RegNumber = new Regex("[a-zA-Z]+");
            Match uMatch = RegNumber.Match(barcode);
            if (uMatch.Success)
            {
                return Code128Convert.Converter.Code128B(barcode);
            }
            else
            {
                if ((barcode.Length % 2).Equals(1))
                {
                    return Code128Convert.Converter.Code128C(barcode.Substring(0, barcode.Length - 1)) + Code128Convert.Converter.Code128B(barcode.Substring(barcode.Length - 1, 1));
                }
                else
                {
                    return Code128Convert.Converter.Code128C(barcode);
                }
            }
        }

        /// <summary>
        /// Draws a Code128 image with the library's default metrics for 200, sets the bar width
        /// scale to 3, and returns the image converted to bytes by ImageConverter.
        /// </summary>
        public static byte[] GetBarcode(string barcode)
        {
            Code128DrawFactory factory = new Code128DrawFactory();

            var posBarcodeDraw = factory.GetSymbology(BarcodeSymbology.Code128);
            var metrics = posBarcodeDraw.GetDefaultMetrics(200);
            metrics.Scale = 3; // X Dimension aka bar width        
            Image img = posBarcodeDraw.Draw(barcode, metrics);
            ImageConverter converter = new ImageConverter();
            var tmp =(byte[]) converter.ConvertTo(img,typeof(byte[]));
            return tmp;
        }
		#region PictureSize

		/// <summary>
		/// One laid-out row: the report object names placed in it and its leftover width, used for
		/// centering.
		/// </summary>
		public class ImgPoorLeftData
		{
			public int ChangePoor { get; set; }

			public IList<string> Name { get; set; }
		}

		/// <summary>
		/// Size of a source image, of which only the width/height ratio is used, and Key, the
		/// report object name it targets.
		/// </summary>
		public class ImageSizeData
		{
			public float Height { get; set; }

			public float Width { get; set; }

			public string Key { get; set; }
		}
		#endregion
	}

	/// <summary>
	/// Name/value pair passed to SetParameterValue when exporting a PDF to disk.
	/// </summary>
	public class CRParam
	{
		public string Key { get; set; }

		public object Value { get; set; }
	}
    public class PaperType
    {
        public int Size { get; set; }
        public string Type { get; set; }
    }
}
