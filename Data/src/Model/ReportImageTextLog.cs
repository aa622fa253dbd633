/*
 * Text content produced by one machine for one report barcode. The constructor sets ids to -1 and
 * Content to empty, so a fresh instance has no nulls.
 */
using System;

namespace Data.Model
{
    public class ReportImageTextLog
    {
        public ReportImageTextLog()
        {
            Id = -1;
            // MachineId is Int32, while Id and ReportBarcodeId are Int64.
            MachineId = -1;
            Content = "";
            ReportBarcodeId = -1;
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
        /// 内容
        /// </summary> 
        public string Content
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
    }
}
