/*
 * Search row for one germ on a report. It has the same germ fields as ReportGermLog (id, names,
 * amount, GermMediSum, DangerFlag and both MediResult codes) but no row or barcode id. With no
 * constructor, the short fields start at 0 rather than the -1 and -2 that ReportGermLog assigns,
 * and strings start null.
 */
using System;

namespace Data.Model
{
    public class SearchReportGermLog
    {
        public Int32 GermId
        {
            get;
            set;
        }

        public string GermName
        {
            get;
            set;
        }

        /// <summary>
        /// 细菌英文名称
        /// </summary>
        public string GermEngName
        {
            get;
            set;
        }

        /// <summary>
        /// 细菌数量
        /// </summary>
        public string GermAmount
        {
            get;
            set;
        }

        /// <summary>
        /// 危急值标识
        /// </summary>
        public Int16 DangerFlag
        {
            get;
            set;
        }

        /// <summary>
        /// 报警提示
        /// </summary>
        public Int16 MediResult
        {
            get;
            set;
        }

        /// <summary>
        /// 药敏
        /// </summary>
        public string GermMediSum
        {
            get;
            set;
        }

        /// <summary>
        /// 0不显示 1显示
        /// </summary>
        public Int16 MediResult1
        {
            get;
            set;
        }
    }
}
