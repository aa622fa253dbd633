using System.Collections.Generic;

namespace Data.Common
{
    /// <summary>
    /// 条码标本匹配前，提示设置
    /// </summary>
    public class SignBeforeFillInfo
    {
        /// <summary>
        /// 患者类型
        /// </summary>
        public IList<short> PatientType { get; set; }
        /// <summary>
        /// 标本类型
        /// </summary>
        public IList<short> SampleType { get; set; }
        /// <summary>
        /// 检测时间范围
        /// </summary>
        public string TimeRange { get; set; }
    }
}
