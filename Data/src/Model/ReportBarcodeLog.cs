using System;

namespace Data.Model
{
    /// <summary>
    /// 原始数据操作日志
    /// </summary>
    public class ReportBarcodeLog
    {
        /// <summary>
        /// 构造
        /// </summary>
        public ReportBarcodeLog()
        {
            Id = -1;
            ReportBarcodeId = -1;
            OperaId = -1;
            OperaDepId = -1;
            Type = -1;
        }
        public long Id { get; set; }
        
        /// <summary>
        /// 报告条码表主键
        /// </summary>
        public long ReportBarcodeId { get; set; }
        
        /// <summary>
        /// 操作执行时间
        /// </summary>
        public DateTime OperaTime { get; set; }
        
        /// <summary>
        /// 操作人
        /// </summary>
        public string OperaName { get; set; }
        
        /// <summary>
        /// 操作人主键
        /// </summary>
        public long OperaId { get; set; }

        public int OperaDepId { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public Int16 Type { get; set; }

        /// <summary>
        /// 操作内容描述
        /// </summary>
        public string Content { get; set; }
    }
}
