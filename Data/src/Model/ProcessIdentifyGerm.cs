using System;

namespace Data.Model
{
    /// <summary>
    /// 鉴定成菌种处理表
    /// </summary>
    public class ProcessIdentifyGerm
    {
        public ProcessIdentifyGerm()
        {
            Id = -1;
            ReportProcessId = -1;
            Remarks = "";
            MicrobeGerm = "";
            MicrobeGermId = -1;
            FlagRetest = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 检验流程ID
        /// </summary>
        public long ReportProcessId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 菌种细节
        /// </summary>
        public string MicrobeGerm { get; set; }
        /// <summary>
        /// 菌种ID
        /// </summary>
        public long MicrobeGermId { get; set; }
        /// <summary>
        /// 重做标志 0是 1否
        /// </summary>
        public short FlagRetest { get; set; }
    }
    /// <summary>
    /// 获取流程报告鉴定细菌处理所有信息
    /// </summary>
    public class GetProcessIdentifyGermAllInfo
    {
        public GetProcessIdentifyGermAllInfo() { }
        /// <summary>
        /// 鉴定成菌种表的ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 检验流程ID
        /// </summary>
        public long ReportProcessId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 菌种细节
        /// </summary>
        public string MicrobeGerm { get; set; }
        /// <summary>
        /// 菌种ID
        /// </summary>
        public long MicrobeGermId { get; set; }
        /// <summary>
        /// 重做标志 0是 1否
        /// </summary>
        public short FlagRetest { get; set; }
        /// <summary>
        /// 当前操作时间
        /// </summary>
        public DateTime OperaTime { get; set; }
        /// <summary>
        /// 当前操作人名字
        /// </summary>
        public string OperaName { get; set; }
    }
}
