/*
 * One resistance row made of a report barcode id, an Int32 GermId and an Int16 MediResult. The
 * constructor sets all four fields to -1 to mark them unset.
 */
using System;

namespace Data.Model
{
    public class ReportGermRdResult
    {
        public ReportGermRdResult()
        {
            Id = -1;
            ReportBarcodeId = -1;
            // Every field is a value type given -1, so a fresh instance has no nulls and no zeros.
            GermId = -1;
            MediResult = -1;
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
        /// 报告条码id
        /// </summary>
        public Int64 ReportBarcodeId
        {
            get;
            set;
        }

        /// <summary>
        /// 耐药性分类id
        /// </summary>
        public Int32 GermId
        {
            get;
            set;
        }

        /// <summary>
        /// 细菌耐药性
        /// </summary>
        public Int16 MediResult
        {
            get;
            set;
        }
    }
}
