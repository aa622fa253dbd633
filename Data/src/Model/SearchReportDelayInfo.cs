using System;

namespace Data.Model
{
    public class SearchReportDelayInfo
    {
        public SearchReportDelayInfo()
        {
            ApplyGroupId = -1;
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
        /// 操作人科室名称
        /// </summary>
        public string DepName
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
        /// 状态 0记录中 1提交  2 审核
        /// </summary>
        public short Status
        {
            get;
            set;
        }
        /// <summary>
        /// 1 检验前 2 检验中 3 检验后
        /// </summary>
        public string StageTypeName
        {
            get;
            set;
        }
        /// <summary>
        /// 0预计延迟 1 延迟 
        /// </summary>
        public string TypeName
        {
            get;
            set;

        }
        /// <summary>
        /// 类型
        /// </summary>
        public string PatientTypeName
        {
            get;
            set;

        }
        /// <summary>
        /// 时间单位
        /// </summary>
        public string TimeUnitName
        {
            get;
            set;

        }
    }
}
