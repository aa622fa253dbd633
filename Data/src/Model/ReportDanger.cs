/*
 * ReportDanger record for one report barcode. It covers who raised it and from which department, a
 * status and type, a note, who dealt with it and when, and a content string. The constructor gives
 * every field a placeholder, so no property of a fresh instance is null.
 */
using System;

namespace Data.Model
{
    public class ReportDanger
    {
        public ReportDanger()
        {
            Id = -1;
            ReportBarcodeId = -1;
            // DateTime.Parse runs on every construction and yields 1 January 2000 at 23:59:59 with
            // Kind Unspecified. It parses with the current culture, so it relies on that culture
            // accepting this year-month-day layout.
            OperaTime = DateTime.Parse("2000-01-01 23:59:59.000");
            // Empty strings rather than null for OperaName, Note, DealName and Content let readers
            // use them without null checks.
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            // Status and Type are Int16, and -1 keeps them distinct from 0.
            Status = -1;
            Type = -1;
            Note = "";
            // DealTime reuses the OperaTime placeholder, so a record nobody has handled shows the
            // same time in both fields.
            DealTime = DateTime.Parse("2000-01-01 23:59:59.000");
            DealName = "";
            DealId = -1;
            DealDepId = -1;
            Content = "";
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
        /// 操作人科室Id
        /// </summary>
        public Int32 OperaDepId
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
        /// 类型
        /// </summary>
        public Int16 Type
        {
            get;
            set;
        }

        /// <summary>
        /// 处理备注
        /// </summary>
        public string Note
        {
            get;
            set;
        }

        /// <summary>
        /// 处理时间
        /// </summary>
        public DateTime DealTime
        {
            get;
            set;
        }

        /// <summary>
        /// 处理人名称
        /// </summary>
        public string DealName
        {
            get;
            set;
        }

        /// <summary>
        /// 处理人id
        /// </summary>
        public Int64 DealId
        {
            get;
            set;
        }

        /// <summary>
        /// 处理人科室id
        /// </summary>
        public Int32 DealDepId
        {
            get;
            set;
        }

        /// <summary>
        /// 危急值内容
        /// </summary>
        public string Content
        {
            get;
            set;
        }
    }
}
