using System;

namespace Data.Model
{
	/// <summary>
    /// 通过检验条形码ID得到病原体Id
	/// </summary>
    public class GetGermMediIdByReportBarcodeId
    {
        /// <summary>
        /// 病原体Id
        /// </summary>
        public Int64 GermId
        {
            set; get;
        }
        /// <summary>
        /// 病原体日志Id
        /// </summary>
        public Int64 GermLogId
        {
            set; get;
        }
        /// <summary>
        /// 药敏日志Id
        /// </summary>
        public Int64 MediLogId
        {
            set; get;
        }
    }
}
