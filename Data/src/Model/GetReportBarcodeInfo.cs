using System;

namespace Data.Model
{
    /// <summary>
    /// 按条码查询报告
    /// </summary>
    public class GetReportBarcodeInfo
    {
        /// <summary>
        /// 仪器名称
        /// </summary>
        public string MachineName { get; set; }

        public DateTime TemplateTime { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public Int32 TemplateNumber { get; set; }
    }
}
