/*
 * Loads a background picture by file name from the RptDirectory folder, reading it fully into
 * memory so the file is not held open.
 */
using System.Configuration;
using System.IO;

namespace Interface.Utility
{
    /// <summary>
    /// 图表底图
    /// </summary>
    public static class ChartUtil
    {
        /// <summary>
        /// 读取报告模板目录（RptDirectory）下的底图，不存在时为 null
        /// </summary>
        public static void GetImageStream(string FileName, ref Stream ImageStream)
        {
            // When the setting is missing, the folder is empty and the name is resolved against
            // the working directory.
            string path = Path.Combine(ConfigurationManager.AppSettings["RptDirectory"] ?? "", FileName);
            ImageStream = File.Exists(path) ? new MemoryStream(File.ReadAllBytes(path)) : null;
        }
    }
}
