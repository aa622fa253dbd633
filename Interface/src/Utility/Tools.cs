/*
 * Static helpers for HTTP responses, streams and files. They pack named streams into an in-memory
 * zip and return such a stream as a zip download. They save a URL's body as a PDF under month and
 * day folders, turn URL content or a stream into Base64, and wrap a value as a JSON response. One
 * more tests whether a quantity is whole after unit conversion. PackageManyZip hands back its
 * stream rewound to 0, which is the state ExportZip reads from, and UpdateClinicInfo uses the
 * Base64 URL fetch for the diagnosing user's image.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Speech.Synthesis;
using System.Drawing.Imaging;
using System.Drawing;
using System.Text;
using Newtonsoft.Json;
using Data.Model;
using Data.Common;
using Data.DAO;

namespace Interface.Utility
{
    public class Tools
    {
        /// <summary>
        /// 原文件打包成Zip
        /// </summary>
        /// <param name="streams"></param>
        /// <returns></returns>
        public static MemoryStream PackageManyZip(Dictionary<string, Stream> streams)
        {
            // Each dictionary key becomes an entry name, and each value stream is disposed once it
            // has been copied, so callers must not reuse those streams. Level 9 is the strongest
            // compression. The result is a separate copy rewound to position 0.
            byte[] buffer = new byte[6500];

            MemoryStream fs = new MemoryStream();
            MemoryStream msStart = new MemoryStream();

            using (ZipOutputStream s = new ZipOutputStream(msStart))
            {
                s.SetLevel(9);

                foreach (KeyValuePair<string, Stream> kv in streams)
                {
                    string fileName = kv.Key;
                    using (Stream fileReader = kv.Value)
                    {
                        s.PutNextEntry(new ZipEntry(fileName));
                        while (true)
                        {
                            int readCount = fileReader.Read(buffer, 0, buffer.Length);
                            if (readCount > 0)
                            {

                                s.Write(buffer, 0, readCount);

                            }
                            else
                            {
                                break;

                            }

                        }
                        s.Flush();
                    }

                }
                s.Finish();

                msStart.Position = 0;
                // The copy is made inside the using block because leaving it disposes the zip
                // stream, which by default also closes msStart.
                msStart.CopyTo(fs, 5600);
            }

            fs.Position = 0;
            return fs;

        }

        /// <summary>
        /// Reads the whole stream into memory with one Read of its full Length, so it expects a
        /// seekable stream positioned at the start, such as PackageManyZip's result. The stream is
        /// closed afterwards. The bytes are sent as application/zip with a length header and an
        /// attachment disposition carrying fileName.
        /// </summary>
        public static System.Net.Http.HttpResponseMessage ExportZip(Stream fs, string fileName)
        {
            Byte[] buffer = new Byte[(int)fs.Length];

            //通过流将数据读到缓存中去
            fs.Read(buffer, 0, buffer.Length);

            //关闭流  
            fs.Close();

            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.OK);

            response.Headers.AcceptRanges.Add("bytes");
            response.StatusCode = HttpStatusCode.OK;
            response.Content = new ByteArrayContent(buffer);
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/zip");
            response.Content.Headers.ContentLength = buffer.Length;
            response.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
            response.Content.Headers.ContentDisposition.FileName = fileName;

            return response;

        }

        /// <summary>
        /// url是文件URL地址，FilePath是存放的目录，FileName是保存的文件名
        /// </summary>
        /// <param name="url"></param>
        /// <param name="FilePath"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static string CopyFileByUrl(string url, string FilePath, string FileName)
        {

            // Saves the body under FilePath plus month and day folders, as FileName with ".pdf"
            // always appended. Any file already at that path is replaced, and the full path is
            // returned. An empty string is returned for a not-found status. The body is copied in
            // 1 KB chunks.
            FilePath = Path.Combine(FilePath, BasCommon.GetCurrentDateTime().ToString("yyyy-MM"), BasCommon.GetCurrentDateTime().ToString("yyyy-MM-dd"));
            HttpWebRequest Myrq = WebRequest.Create(url) as HttpWebRequest;
            Myrq.Method = "GET";//POST,GET
            Myrq.ProtocolVersion = new Version(1, 1);
            HttpWebResponse myrp = Myrq.GetResponse() as HttpWebResponse;
            if (myrp.StatusCode == HttpStatusCode.NotFound)
            {
                return string.Empty;
            }
            Stream st = myrp.GetResponseStream();
            if (!Directory.Exists(FilePath))
            {
                Directory.CreateDirectory(FilePath);
            }
            string SavePath = Path.Combine(FilePath, FileName + ".pdf");
            if (File.Exists(Path.Combine(SavePath)))
            {
                File.Delete(Path.Combine(SavePath));
            }
            Stream so = new FileStream(SavePath, FileMode.Create);
            byte[] by = new byte[1024];
            int osize = st.Read(by, 0, by.Length);
            while (osize > 0)
            {
                so.Write(by, 0, osize);
                osize = st.Read(by, 0, by.Length);
            }
            so.Close();
            st.Close();
            return SavePath;
        }
        /// <summary>
        /// Downloads the URL's whole body into memory and returns it as Base64. An empty string is
        /// returned for a not-found status, or if the conversion throws.
        /// </summary>
        public static string GetUrlImgBase64String(string url)
        {
            HttpWebRequest Myrq = WebRequest.Create(url) as HttpWebRequest;
            Myrq.Method = "GET";//POST,GET
            Myrq.ProtocolVersion = new Version(1, 1);
            HttpWebResponse Myrp = Myrq.GetResponse() as HttpWebResponse;
            if (Myrp.StatusCode == HttpStatusCode.NotFound) //当请求的网页不存在时
            {
                return string.Empty;
            }
            byte[] ret;
            using (StreamReader MyStreamReader = new StreamReader(Myrp.GetResponseStream(), Encoding.UTF8))
            {
                var stream = Myrp.GetResponseStream();

                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                ret = ms.ToArray();
            }
            try
            {
                var setBs64Decode = Convert.ToBase64String(ret, 0, ret.Length);
                return setBs64Decode;
            }
            catch
            {
                return string.Empty;
            }

        }
        /// <summary>
        /// Reads fs.Length bytes from the current position, so the stream must report a length.
        /// Closing the reader also closes fs.
        /// </summary>
        public static string getBase64FromInputStream(Stream fs)
        {
            BinaryReader br = new BinaryReader(fs);
            Byte[] imgByte = br.ReadBytes((int)fs.Length);//你可以用你自己的方式读入byte
            string imgBase64String = Convert.ToBase64String(imgByte, 0, imgByte.Length);
            br.Close();
            return imgBase64String;
        }
        /// <summary>
        /// 转换为Json数据
        /// </summary>
        /// <param name="obj">转换的对像</param>
        /// <returns>返回Json格式的数据</returns>
        public static HttpResponseMessage ToJson(object obj)
        {
            // Strings and chars are passed through unchanged, so a string is expected to hold JSON
            // already. Any other value is serialized with Json.NET. The response keeps the default
            // 200 status.
            string returnStr = null;
            if (obj is string || obj is char)
            {
                returnStr = obj.ToString();
            }
            else
            {
                returnStr = JsonConvert.SerializeObject(obj);
            }

            System.Net.Http.HttpResponseMessage resp = new System.Net.Http.HttpResponseMessage
            {
                Content = new System.Net.Http.StringContent(returnStr, Encoding.GetEncoding("UTF-8"), "application/json")
            };
            return resp;
        }

        /// <summary>
        /// 函数功能：判断需要开出来的项目是否正常
        /// </summary>
        /// <param name="GdsBuyersId">项目ID</param>
        /// <param name="Size">检验单位规格</param>
        /// <param name="BuyersId">采购商ID</param>
        /// <param name="Factory">生产厂家</param>
        /// <param name="GdsBasisId">检验单位ID</param>
        /// <param name="Number">虚拟单位数量</param>
        /// <param name="DepId">组织机构</param>
        /// <returns></returns>
        public static bool CheckNumber(long GdsBuyersId, int Size, long BuyersId, int Factory, int GdsBasisId, decimal Number, int DepId)
        {
            // Returns true when Number, after conversion by the item's unit factor, is a whole
            // number. A value that is already whole returns at once without any lookup: 3.00
            // prints as "3.00", and its fractional "00" trims to nothing, so the result is true. A
            // value such as 2.5 goes on to the lookups.
            decimal number = Number;
            //1、项目ID不等于-1，直接计算 2、项目不存在，则根据其他参数查询 3、项目ID不存在，具体参数存在，则根据具体参数查询
            if (number.ToString().Contains("."))
            {
                string xs = number.ToString().Split('.')[1];
                if (xs.TrimEnd('0').Length == 0)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            // With no item id, the first active item matching buyer, basis, size, factory and
            // organization is used. When nothing matches, the id stays -1.
            if (GdsBuyersId.Equals(-1))
            {
                GdsBuyersDAO gdsBuyersDAO = new GdsBuyersDAO();
                IList<short> status = new List<short>();
                status.Add(1);
                IList<int> GdsBasisIdS = new List<int>();
                GdsBasisIdS.Add(GdsBasisId);
                IList<int> ItemSize = new List<int>();
                ItemSize.Add(Size);
                IList<int> Factories = new List<int>();
                Factories.Add(Factory);
                IList<GdsBuyers> gdsBuysInfo = gdsBuyersDAO.GetGdsBuyersInfo(-1, BuyersId, status, GdsBasisIdS, ItemSize, null, Factories, new List<int> { DepId });
                if (!gdsBuysInfo.Count.Equals(0))
                {
                    GdsBuyersId = gdsBuysInfo[0].Id;
                }
            }
            // The first unit row's Transform multiplies the quantity: 2.5 × 4 = 10.0 gives true,
            // and 2.5 × 3 = 7.5 gives false. With no unit row, the unconverted fractional value is
            // tested and the result is false.
            IList<GdsUnit> gunitInfo = new GdsUnitDAO().GetGdsUnitInfo(-1, GdsBuyersId, null, null, null);
            if (!gunitInfo.Count.Equals(0))
            {
                number = Number * Convert.ToDecimal(gunitInfo[0].Transform);
            }
            if (number.ToString().Contains("."))
            {
                string xs = number.ToString().Split('.')[1];
                if (xs.TrimEnd('0').Length == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
    }
}
