using System;

namespace Data.Model
{
    /// <summary>
    /// 鉴定药敏处理表
    /// </summary>
    public class ProcessIdentifyMedi
    {
        public ProcessIdentifyMedi()
        {
            Id = -1;
            ReportProcessId = -1;
            Remarks = "";
            MicrobeMedi = "";
            MicrobeMediId = -1;
            FlagRetest = -1;
            MediId = "";
            MediName = "";
            Method = -1;
            GermId = -1;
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
        /// 药敏细节
        /// </summary>
        public string MicrobeMedi { get; set; }
        /// <summary>
        /// 药敏ID
        /// </summary>
        public long MicrobeMediId { get; set; }
        /// <summary>
        /// 重做标志 0是 1否
        /// </summary>
        public short FlagRetest { get; set; }
        /// <summary>
        /// 药敏ID
        /// </summary>
        public string MediId { get; set; }
        /// <summary>
        /// 药敏名字
        /// </summary>
        public string MediName { get; set; }
        /// <summary>
        /// 测试方法
        /// </summary>
        public short Method { get; set; }
        /// <summary>
        /// 细菌ID
        /// </summary>
        public int GermId { get; set; }
    }
    /// <summary>
    /// 获取鉴定药敏处理表个数处理
    /// </summary>
    public class GetProcessIdentifyMediAllInfo
    {
        public GetProcessIdentifyMediAllInfo() { }
        /// <summary>
        /// 药敏处理表id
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
        /// 药敏细节
        /// </summary>
        public string MicrobeMedi { get; set; }
        /// <summary>
        /// 药敏ID
        /// </summary>
        public long MicrobeMediId { get; set; }
        /// <summary>
        /// 重做标志 0是 1否
        /// </summary>
        public short FlagRetest { get; set; }
        /// <summary>
        /// 药敏ID
        /// </summary>
        public string MediId { get; set; }
        /// <summary>
        /// 药敏名字
        /// </summary>
        public string MediName { get; set; }
        /// <summary>
        /// 测试方法
        /// </summary>
        public short Method { get; set; }
        /// <summary>
        /// 细菌ID
        /// </summary>
        public int GermId { get; set; }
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
