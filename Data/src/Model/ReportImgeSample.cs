/*
 * Processing record that links a report barcode to one sample image log entry through ImgeLogId,
 * with status, type and the operator's name, id, department and time. The constructor sets ids,
 * status and type to -1 and OperaName to empty. Only OperaTime is left at DateTime.MinValue.
 */
using System;

namespace Data.Model
{
    public class ReportImgeSample
    {
        public ReportImgeSample()
        {
            Id = -1;
            ReportBarcodeId = -1;
            // ImgeLogId stays -1 until the record is tied to a sample image entry.
            ImgeLogId = -1;
            Status = -1;
            // An empty OperaName can be compared or joined without a null check, unlike
            // ReportImgeResult, where it stays null.
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            Type = -1;
        }
        /// <summary>
        /// 主键
        /// </summary>
        public Int64 Id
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
        /// 报告标本图像Id
        /// </summary>
        public Int64 ImgeLogId
        {
            get;
            set;
        }

        /// <summary>
        /// 处理状态
        /// </summary>
        public Int16 Status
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
        /// 操作人姓名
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
        /// 操作人科室Id
        /// </summary>
        public Int32 OperaDepId
        {
            get;
            set;
        }

        /// <summary>
        /// 类型
        /// </summary>
        public Int16 Type
        {
            get;
            set;
        }
    }
}
