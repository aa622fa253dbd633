using System;

namespace Data.Model
{
    /// <summary>
    /// 病理流程表
    /// </summary>
    public class PathologyProcess
    {
        public PathologyProcess()
        {
            Id = -1;
            ApplyId = -1;
            BarcodeId = -1;
            CreateId = -1;
            CreateName = string.Empty;
        }

        /// <summary>
        /// 病理流程ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 病理申请单ID
        /// </summary>
        public long ApplyId { get; set; }

        /// <summary>
        /// 病理条码ID
        /// </summary>
        public long BarcodeId { get; set; }

        /// <summary>
        /// 添加人ID
        /// </summary>
        public long CreateId { get; set; }

        /// <summary>
        /// 添加人姓名
        /// </summary>
        public string CreateName { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
    /// <summary>
    /// 病理流程显示表
    /// </summary>
    public class PathologyProcessView
    {
        /// <summary>
        /// 病理流程ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 病理申请单ID
        /// </summary>
        public long ApplyId { get; set; }

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        /// 病人年龄
        /// </summary>
        public short Age { get; set; }
        /// <summary>
        /// 病人性别
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// 年龄单位
        /// </summary>
        public short AgeUnit { get; set; }
        /// <summary>
        /// 标本数量
        /// </summary>
        public short Count { get; set; }
        /// <summary>
        /// 送检方式:1固定 2新鲜
        /// </summary>
        public string Fomart { get; set; }
        /// <summary>
        /// 送检方式详情
        /// </summary>
        public string FomartInfo { get; set; }

        /// <summary>
        /// 标本类型
        /// </summary>
        public short PathologyType { get; set; }

        public string FomartExplain { get; set; }

        public short FastFlag { get; set; }

        public string Barcode { get; set; }
    }

    /// <summary>
    /// 病理流程详情表
    /// </summary>
    public class PathologyProcessDetails
    {
        public PathologyProcessDetails()
        {
            Id = -1;
            PrId = -1;
            FastFlag = -1;
            Status = -1;
        }
        /// <summary>
        /// 病理流程详情ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 病理流程ID
        /// </summary>
        public long PrId { get; set; }
        /// <summary>
        /// 标本性质1加急2常规
        /// </summary>
        public short FastFlag { get; set; }
        /// <summary>
        /// 状态  0 无效 1 有效
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 切片编号
        /// </summary>
        public string SlideNo { get; set; }
        /// <summary>
        /// 切片部位
        /// </summary>
        public string SlidePart { get; set; }
        /// <summary>
        /// 切片数量
        /// </summary>
        public short SlideCount { get; set; }
        /// <summary>
        /// 取样人
        /// </summary>
        public string SampleOper { get; set; }
        /// <summary>
        /// 取样人ID7
        /// </summary>
        public long SampleOperId { get; set; }
        /// <summary>
        /// 取样时间
        /// </summary>
        public DateTime SampleTime { get; set; }
        /// <summary>
        /// 脱水操作人
        /// </summary>
        public string DehydrationOper { get; set; }
        /// <summary>
        /// 脱水操作人ID7
        /// </summary>
        public long DehydrationOperId { get; set; }
        /// <summary>
        /// 脱水时间
        /// </summary>
        public DateTime DehydrationTime { get; set; }
        /// <summary>
        /// 包埋操作人
        /// </summary>
        public string EmbeddingOper { get; set; }
        /// <summary>
        /// 包埋操作人ID7
        /// </summary>
        public long EmbeddingOperId { get; set; }
        /// <summary>
        /// 包埋时间
        /// </summary>
        public DateTime EmbeddingTime { get; set; }
        /// <summary>
        /// 切片操作人
        /// </summary>
        public string SlicingOper { get; set; }
        /// <summary>
        /// 切片操作人ID7
        /// </summary>
        public long SlicingOperId { get; set; }
        /// <summary>
        /// 切片时间
        /// </summary>
        public DateTime SlicingTime { get; set; }
        /// <summary>
        /// 染色操作人
        /// </summary>
        public string DyeingOper { get; set; }
        /// <summary>
        /// 染色操作人ID7
        /// </summary>
        public long DyeingOperId { get; set; }
        /// <summary>
        /// 染色时间
        /// </summary>
        public DateTime DyeingTime { get; set; }
        /// <summary>
        /// 诊断人
        /// </summary>
        public string DiagnosisOper { get; set; }
        /// <summary>
        /// 诊断人ID 
        /// </summary>
        public long DiagnosisOperId { get; set; }
        /// <summary>
        /// 诊断时间
        /// </summary>
        public DateTime DiagnosisTime { get; set; }
        /// <summary>
        /// 添加人
        /// </summary>
        public string CreateName { get; set; }
        /// <summary>
        /// 添加人ID 
        /// </summary>
        public long CreateId { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string VerifyName { get; set; }
        /// <summary>
        /// 审核人ID 
        /// </summary>
        public long VerifyId { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime VerifyTime { get; set; }
    }

    /// <summary>
    /// 获取病理详情信息的类
    /// </summary>
    public class GetPathologyProcessDetailsDto : PathologyProcessDetails
    {
        public string Barcode { get; set; }
    }
}
