/*
 * One germ entry on a report: germ id, names and amount, a GermMediSum string, a DangerFlag and
 * two short MediResult codes. The constructor sets the ids and DangerFlag to -1 but both
 * MediResult fields to -2. The four strings stay null.
 */
using System;

namespace Data.Model
{
    public class ReportGermLog
    {
        public ReportGermLog()
        {
            Id = -1;
            ReportBarcodeId = -1;
            GermId = -1;
            DangerFlag = -1;
            // -2 lies outside both 0 and 1, so an unset MediResult1 differs from either documented
            // display value and from the -1 used for DangerFlag.
            MediResult = -2;
            MediResult1 = -2;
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
        /// 细菌Id
        /// </summary>
        public Int32 GermId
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
        /// 细菌数量
        /// </summary>
        public string GermAmount
        {
            get;
            set;
        }

        /// <summary>
        /// 细菌名称
        /// </summary>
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
        /// 0不显示 1显示
        /// </summary>
        public Int16 MediResult1
        {
            get;
            set;
        }
    }
}
