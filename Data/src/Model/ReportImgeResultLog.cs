/*
 * One image produced by a machine for a report barcode, with a name, a content string and a
 * display flag. The constructor sets ids and FlagDisplay to -1, but ImgeContent and Name stay
 * null.
 */
using System;

namespace Data.Model
{
    public class ReportImgeResultLog
    {
        public ReportImgeResultLog()
        {
            Id = -1;
            MachineId = -1;
            ReportBarcodeId = -1;
            // -1 is neither 1 nor 0, so a fresh instance matches neither documented display value
            // until the flag is set.
            FlagDisplay = -1;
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
        /// 仪器Id
        /// </summary> 
        public Int32 MachineId
        {
            get;
            set;
        }

        /// <summary>
        /// 图像内容
        /// </summary> 
        public string ImgeContent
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
        /// 名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 是否显示 1显示 0不显示
        /// </summary>
        public Int16 FlagDisplay
        {
            get;
            set;
        }
    }
}
