using System;

namespace Data.Model
{
    /// <summary>
    /// 备份业务表存储过程
    /// </summary>
    public class ParPDbaBackBusinessTables
    {
        /// <summary>
        /// 报告条码表Id
        /// </summary>
        public Int64 ReportBarcodeId { get; set; }

        /// <summary>
        /// 报告条码Id
        /// </summary>
        public Int64 BarcodeId { get; set; }
    }
}
