using System;

namespace Data.Model
{
    /// <summary>
    /// 纯培养流程处理表
    /// </summary>
    public class ProcessPure
    {
        public ProcessPure()
        {
            Id = -1;
            ReportProcessId = -1;
            Remarks = "";
            MediumId = -1;
            MediumName = "";
            Method = -1;
            Catalase = -1;
            Oxidase = -1;
            Coagulase = -1;
            SuspectGerm = "";
            Traits = "";
            ColonyId = -1;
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
        /// 培养基ID
        /// </summary>
        public long MediumId { get; set; }
        /// <summary>
        /// 培养基名
        /// </summary>
        public string MediumName { get; set; }
        /// <summary>
        /// 接种方式
        /// </summary>
        public short Method { get; set; }
        /// <summary>
        /// 过氧化氢酶
        /// </summary>
        public short Catalase { get; set; }
        /// <summary>
        /// 氧化酶
        /// </summary>
        public short Oxidase { get; set; }
        /// <summary>
        /// 凝固酶
        /// </summary>
        public short Coagulase { get; set; }  
        /// <summary>
        /// 可疑致病菌
        /// </summary>
        public string SuspectGerm { get; set; }
        /// <summary>
        /// 培养所得特性
        /// </summary>
        public string Traits { get; set; }
        /// <summary>
        /// 菌落特征ID
        /// </summary>
        public long ColonyId { get; set; }
    }

    /// <summary>
    /// 获取流程报告纯培养处理所有信息
    /// </summary>
    public class GetProcessPureAllInfo
    {
        public GetProcessPureAllInfo() { }
        /// <summary>
        /// 纯培养处理表的Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 流程报告（/*瞬时值*）
        /// </summary>
        public long ReportProcessId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 培养基ID
        /// </summary>
        public long MediumId { get; set; }
        /// <summary>
        /// 培养基名
        /// </summary>
        public string MediumName { get; set; }
        /// <summary>
        /// 接种方式
        /// </summary>
        public short Method { get; set; }
        /// <summary>
        /// 过氧化氢酶
        /// </summary>
        public short Catalase { get; set; }
        /// <summary>
        /// 氧化酶
        /// </summary>
        public short Oxidase { get; set; }
        /// <summary>
        /// 凝固酶
        /// </summary>
        public short Coagulase { get; set; }
        /// <summary>
        /// 可疑致病菌
        /// </summary>
        public string SuspectGerm { get; set; }
        /// <summary>
        /// 培养所得特性
        /// </summary>
        public string Traits { get; set; }
        /// <summary>
        /// 菌落特征ID
        /// </summary>
        public long ColonyId { get; set; }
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
