using System;

namespace Data.Model
{
    /// <summary>
    /// 按条码查询报告
    /// </summary>
    public class GetHisStoryByTypeIdCard
    {
        /// <summary>
        /// 报告Id
        /// </summary>
        public Int64 ReportId { get; set; }

        /// <summary>
        /// 报告类型
        /// </summary>
        public Int64 ReportType { get; set; }

        /// <summary>
        /// 报告时间
        /// </summary>
        public DateTime ReportTime { get; set; }

        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 报告名称
        /// </summary>
        public string ReportName { get; set; }

        /// <summary>
        /// 加急标记
        /// </summary>
        public Int16 FastFlag { get; set; }

        /// <summary>
        /// 危急值标记
        /// </summary>
        public Int16 DangerFlag { get; set; }

        /// <summary>
        /// 标记
        /// </summary>
        public string Mark { get; set; }
    }
}
