using System;

namespace Data.Model
{
	/// <summary>
	/// 通过日志表id得到报告信息
	/// </summary>
	public class GetReportMediInfo
    {
        /// <summary>
        /// 检验条形码Id
        /// </summary>
        public Int64 Id
        {
            set; get;
        }
        /// <summary>
        /// ReportMediLogId
        /// </summary>
        public Int64 LogId
        {
            set; get;
        }
	}
}
