/*
 * Record of one confirmation action on a report. It covers who acted and when, a note, a short
 * ConfirmType, the report barcode id and department, plus a separate set of Opera fields. The
 * constructor marks every numeric id and ConfirmType as -1, so an unfilled record can be told from
 * one carrying real ids.
 */
using System;

namespace Data.Model
{
    public class ReportConfirmLog
    {
        /// <summary>
        /// Only the numeric fields get -1. OperName, Content and OperaName stay null, and
        /// CreateTime and OperaTime stay DateTime.MinValue, so those need their own checks.
        /// </summary>
        public ReportConfirmLog()
        {
            Id = -1;
            OperId = -1;
            // ConfirmType is a short; the constant -1 fits its range and converts implicitly.
            ConfirmType = -1;
            ReportBarcodeId = -1;
            DepId = -1;
            OperaId = -1;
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
        /// 操作人名称
        /// </summary>
        public string OperName
        {
            get;
            set;
        }

        /// <summary>
        /// 操作人id
        /// </summary>
        public Int64 OperId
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
        /// 审核备注
        /// </summary>
        public string Content
        {
            get;
            set;
        }

        /// <summary>
        /// 审核类型
        /// </summary>
        public short ConfirmType
        {
            get;
            set;
        }

        /// <summary>
        /// 主表id
        /// </summary>
        public Int64 ReportBarcodeId
        {
            get;
            set;
        }

        /// <summary>
        /// 科室Id
        /// </summary>
        public Int32 DepId
        {
            get;
            set;
        }

        /// <summary>
        /// 修改人时间
        /// </summary>
        public DateTime OperaTime
        {
            get;
            set;
        }

        /// <summary>
        /// 修改人姓名
        /// </summary>
        public string OperaName
        {
            get;
            set;
        }

        /// <summary>
        /// 修改人id
        /// </summary>
        public Int64 OperaId
        {
            get;
            set;
        }
    }
}
