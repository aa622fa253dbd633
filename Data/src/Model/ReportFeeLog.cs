/*
 * One charge line tied to a report barcode and a confirm log. It holds the fee item id and name,
 * unit price, quantity, operation type, status, creation time and an external id string. The
 * constructor sets every field: -1 for ids, codes, price and quantity, empty strings for text, and
 * a fixed 2000-01-01 23:59:59 time.
 */
using System;

namespace Data.Model
{
    public class ReportFeeLog
    {
        public ReportFeeLog()
        {
            Id = -1;
            // InspPrice is decimal, so -1 is exact. A product of price and Number taken before
            // either is set gives (-1) × (-1) = 1, not zero.
            InspPrice = -1;
            FeeName = "";
            InspFeeId = -1;
            Type = -1;
            ReportBarcodeId = -1;
            ConfirmLogId = -1;
            Status = -1;
            // Number is an Int16, so a quantity above 32767 cannot be stored.
            Number = -1;
            // Parsed with the current culture on each construction, as in ReportDanger, giving the
            // same placeholder time with Kind Unspecified.
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
            ExternalId = "";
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
        /// 收费项目单价
        /// </summary>
        public decimal InspPrice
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
        /// 收费项目Id
        /// </summary>
        public Int64 InspFeeId
        {
            get;
            set;
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public Int16 Type
        {
            get;
            set;
        }

        /// <summary>
        /// 报告条码ID
        /// </summary>
        public Int64 ReportBarcodeId
        {
            get;
            set;
        }

        /// <summary>
        /// 审核Id
        /// </summary>
        public Int64 ConfirmLogId
        {
            get;
            set;
        }

        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status
        {
            get;
            set;
        }

        /// <summary>
        /// 数量
        /// </summary>
        public Int16 Number
        {
            get;
            set;
        }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime CreateTime
        {
            get;
            set;
        }
        /// <summary>
        /// HIS关联项目Id
        /// </summary>
        public string ExternalId
        {
            get;
            set;
        }
    }
}
