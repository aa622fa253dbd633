using System;

namespace Data.Model
{
    public class GetReportDelFeeInfo
    {
        /// <summary>
        /// 条码id
        /// </summary>
        public long Id
        {
            get;
            set;
        }
        /// <summary>
        /// 病案号
        /// </summary>
        public string PatientId { get; set;}
        /// <summary>
        /// 医院外部号
        /// </summary>      
        public string IdHspOut { get; set; }
        /// <summary>
        /// 病人类型
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 申请科室
        /// </summary>
        public int ApplyDep { get; set; }
        /// <summary>
        /// 申请医生
        /// </summary>
        public long ApplyDocId { get; set; }
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime ApplyTime { get; set; }
        /// <summary>
        /// 项目价格
        /// </summary>
        public decimal InspPrice { get; set;}
        /// <summary>
        /// 收费项目Id
        /// </summary>
        public long InspFeeId { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public short Number { get; set; }
        /// <summary>
        /// 执行人
        /// </summary>
        public long ExcuteDocId { get; set; }
        /// <summary>
        /// 执行人科室
        /// </summary>
        public int ExcuteDep { get; set; }
        /// <summary>
        /// 处理时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 标本类型
        /// </summary>
        public int SampleId { get; set; }
    }
}
