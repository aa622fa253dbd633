using System;

namespace Data.Model
{
    public class ReportDelay
    {
        public ReportDelay()
        {
            Id = -1;
            BarcodeId = -1;
            ReportBarcodeId = -1;
            ApplyGroupId = -1;
            IdHspOut = "";
            IdCard = "";
            PatientType = -1;
            Type = -1;
            Content = "";
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            PatientPhone = "";
            TimeUnit = -1;
            Time = -1;
            StageType = -1;
            Status = -1;
            PatientDep = -1;
        }
        /// <summary>
        /// 主键Id
        /// </summary>
        public Int64 Id
        {
            get;
            set;
        }
        /// <summary>
        /// 条码Id
        /// </summary>
        public Int64 BarcodeId
        {
            get;
            set;
        }
        /// <summary>
        /// 报告条码Id
        /// </summary>
        public Int64 ReportBarcodeId
        {
            get;
            set;
        }
        /// <summary>
        /// 大组Id
        /// </summary>
        public Int64 ApplyGroupId
        {
            get;
            set;
        }
        /// <summary>
        /// 门诊号
        /// </summary>
        public string IdHspOut
        {
            get;
            set;
        }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCard
        {
            get;
            set;
        }
        /// <summary>
        /// 病人类型
        /// </summary>
        public short PatientType
        {
            get;
            set;
        }
        /// <summary>
        /// 延迟类型 0:预计延迟 1:申请修改;
        /// </summary>
        public short Type
        {
            get;
            set;
        }
        /// <summary>
        /// 延迟说明
        /// </summary>
        public string Content
        {
            get;
            set;
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperaTime
        {
            get;
            set;
        }
        /// <summary>
        /// 操作人
        /// </summary>
        public string OperaName
        {
            get;
            set;
        }
        /// <summary>
        /// 操作人id
        /// </summary>
        public Int64 OperaId
        {
            get;
            set;
        }
        /// <summary>
        /// 操作人科室id
        /// </summary>
        public Int32 OperaDepId
        {
            get;
            set;
        }
        /// <summary>
        /// 手机
        /// </summary>
        public string PatientPhone
        {
            get;
            set;
        }
        /// <summary>
        /// 时间单位
        /// </summary>
        public short TimeUnit
        {
            get;
            set;
        }
        /// <summary>
        /// 延迟时间
        /// </summary>
        public short Time
        {
            get;
            set;
        }
        /// <summary>
        /// 报告时间
        /// </summary>
        public DateTime ReportTime
        {
            get;
            set;
        }
        /// <summary>
        /// 1 检验前 2 检验中 3 检验后
        /// </summary>
        public short StageType
        {
            get;
            set;
        }
        /// <summary>
        /// 状态 0记录中 1提交  2 审核
        /// </summary>
        public short Status
        {
            get;
            set;
        }
        /// <summary>
        /// 科室Id
        /// </summary>
        public Int32 PatientDep
        {
            get;
            set;
        }
    }
}
