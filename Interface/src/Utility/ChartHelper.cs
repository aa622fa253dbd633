/*
 * Gets a rendering result by posting a page URL to the server set in the PhantomJSUrl app setting
 * and decoding the reply as UTF-8. The first overload also writes the SVG text to temp.svg in the
 * CharTemp folder and deletes the file after the reply. The second overload only builds a page URL
 * carrying an Id query.
 */
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Configuration;
using System.Collections.Specialized;

namespace Interface.Utility
{
    public class ChartHelper
    {
        private static readonly object tempFileLock = new object();

        public static string SvgImageFromPhantomJs(string siteUrl, string tSvg)
        {
            //产生临时文件
            MemoryStream writestream = new MemoryStream(Encoding.UTF8.GetBytes(tSvg));

            // The lock covers the write, the request and the delete, so concurrent calls cannot
            // replace the shared fixed-name file while a request is pending.
            lock (tempFileLock)
            {
            string tempPath = "temp.svg";

            string fullPath = Path.Combine(ConfigurationManager.AppSettings["CharTemp"].ToString(), tempPath);

            FileStream fstream = new FileStream(fullPath, FileMode.Create);

            writestream.WriteTo(fstream);

            fstream.Close();

            writestream.Close();

            //请求服务器
            var address = ConfigurationManager.AppSettings["PhantomJSUrl"];

            WebClient client = new WebClient();

            NameValueCollection data = new NameValueCollection();

            data.Add("url", siteUrl + "main.html");

            byte[] reparray = client.UploadValues(address, data);

            var result = Encoding.UTF8.GetString(reparray);

            // Skipped if UploadValues throws, so the file would remain until the next call
            // recreates it.
            File.Delete(fullPath);

            return result;
            }
        }

        public static string SvgImageFromPhantomJs(string siteUrl, string Key,string Page)
        {
            //请求服务器
            var address = ConfigurationManager.AppSettings["PhantomJSUrl"];

            WebClient client = new WebClient();

            NameValueCollection data = new NameValueCollection();

            // For example, Page "chart" and Key "5" give siteUrl + "chart.html?Id=5". Key is
            // appended without URL encoding.
            data.Add("url", siteUrl + Page + ".html?Id=" + Key);

            byte[] reparray = client.UploadValues(address, data);

            var result = Encoding.UTF8.GetString(reparray);


            return result;
        }

    }
}
