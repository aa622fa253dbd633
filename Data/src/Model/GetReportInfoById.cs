using System;

namespace Data.Model
{
    public class GetReportInfoById
    {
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
        /// 条码
        /// </summary>
        public string Barcode
        {
            get;
            set;
        }

        /// <summary>
        /// 收费名称
        /// </summary>
        public string FeeName
        {
            get;
            set;
        }

        /// <summary>
        /// 年龄
        /// </summary>
        public Int16 Age
        {
            get;
            set;
        }
        /// <summary>
        /// 年龄单位
        /// </summary>
        public Int16 AgeUnit
        {
            get;
            set;
        }
        /// <summary>
        /// 性别
        /// </summary>
        public Int16 Sex
        {
            get;
            set;
        }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName
        {
            get;
            set;
        }
        /// <summary>
        /// 床号
        /// </summary>
        public string BedNo
        {
            get;
            set;
        }
        /// <summary>
        /// 病案号
        /// </summary>
        public string PatientId
        {
            get;
            set;
        }
        /// <summary>
        /// 门诊号/住院号
        /// </summary>
        public string IdHspOut
        {
            get;
            set;
        }
        /// <summary>
        /// 身份证
        /// </summary>
        public string IdCard
        {
            get;
            set;
        }
        /// <summary>
        /// 标本类型
        /// </summary>
        public string SampleFomartName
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
        /// 申请医师
        /// </summary>
        public string ApplyName
        {
            get;
            set;
        }
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime ApplyTime
        {
            get;
            set;
        }
        /// <summary>
        /// 送检科室
        /// </summary>
        public string PatientDep
        {
            get;
            set;
        }
        /// <summary>
        /// 采集时间
        /// </summary>
        public DateTime CollectTime
        {
            get;
            set;
        }
        /// <summary>
        /// 采集人姓名
        /// </summary>
        public string CollectName
        {
            get;
            set;
        }
        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime DeliverTime
        {
            get;
            set;
        }
        /// <summary>
        /// 接收人姓名
        /// </summary>
        public string DeliverName
        {
            get;
            set;
        }
        /// <summary>
        /// 接收科室
        /// </summary>
        public string DeliverDepName
        {
            get;
            set;
        }
        /// <summary>
        /// 签收时间
        /// </summary>
        public DateTime SignTime
        {
            get;
            set;
        }
        /// <summary>
        /// 签收人姓名
        /// </summary>
        public string SignName
        {
            get;
            set;
        }
        /// <summary>
        /// 签收科室
        /// </summary>
        public string SignDepName
        {
            get;
            set;
        }
        /// <summary>
        /// 是否拿取报告单标记 0 没打印  1  已打印
        /// </summary>
        public int HelpPrintFlag
        {
            get;
            set;
        }
        /// <summary>
        /// 标识是否生成报告
        /// </summary>
        public int PrintFlag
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
        /// 关联代理条码
        /// </summary>
        public string RelBarcode
        {
            get;
            set;
        }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string LogisticsNumber
        {
            get;
            set;
        }

    }
}
