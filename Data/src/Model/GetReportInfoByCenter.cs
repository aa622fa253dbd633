using System;

namespace Data.Model
{
    public class GetReportInfoByCenter
    {
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName
        {
            get;
            set;
        }
		/// <summary>
        /// 性别
        /// </summary>
        public short Sex
        {
            get;
            set;
        }
		/// <summary>
        /// 年龄
        /// </summary>
        public short Age
        {
            get;
            set;
        }
		/// <summary>
        /// 年龄单位
        /// </summary>
        public short AgeUnit
        {
            get;
            set;
        }
        /// <summary>
        /// 标本名称
        /// </summary>
        public string SampleName
        {
            get;
            set;
        }

        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode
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
        /// 报告单号
        /// </summary>
        public Int64 ReportNo
        {
            get;
            set;
        }

        /// <summary>
        /// 申请科室名称
        /// </summary>
        public string ApplyHspName
        {
            get;
            set;
        }

        /// <summary>
        /// 收费项目名称
        /// </summary>
        public string FeeName
        {
            get;
            set;
        }
    }
}
