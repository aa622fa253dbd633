using System;

namespace Data.Model
{
    /// <summary>
    /// 最终处理表
    /// </summary>
    public class ProcessFinish
    {
        public ProcessFinish()
        {
            Id = -1;
            ReportProcessId = -1;
            Remarks = "";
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
    }
    /// <summary>
    /// 获取流程报告最终处理所有信息
    /// </summary>
    public class GetProcessFinishAllInfo
    {
        public GetProcessFinishAllInfo() { }
        /// <summary>
        /// 最终处理表id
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
        /// 当前操作时间
        /// </summary>
        public DateTime OperaTime { get; set; }
        /// <summary>
        /// 当前操作人名字
        /// </summary>
        public string OperaName { get; set; }
    }
}
