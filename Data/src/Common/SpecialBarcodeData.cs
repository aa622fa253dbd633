using System.Collections.Generic;

namespace Data.Common
{
    /// <summary>
    /// 特殊条码
    /// </summary>
    public class SpecialBarcodeData
    {
        /// <summary>
        /// 条码医院编码
        /// </summary>
        public string HspCode { get; set; }
        /// <summary>
        /// 标本关联序号
        /// </summary>
        public IList<long> SampleShare { get; set; }
        /// <summary>
        /// 病人编码
        /// </summary>
        public IList<PatientCodeData> PatientCode { get; set; }
    }
}
