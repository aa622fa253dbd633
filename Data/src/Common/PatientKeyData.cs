using System.Collections.Generic;

namespace Data.Common
{
    /// <summary>
    /// 患者关键信息
    /// </summary>
    public class PatientKeyData
    {
        /// <summary>
        /// 患者类型
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 患者唯一关键值
        /// 门诊/体检:需要门诊号
        /// 在院:身份证号
        /// </summary>
        public List<string> PatientKey { get; set; }
    }
}
