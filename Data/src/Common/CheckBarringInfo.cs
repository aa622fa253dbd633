using System.Collections.Generic;

namespace Data.Common
{
    /// <summary>
    /// 检验 - 结果审核设置 - 结果审核保存 数据
    /// </summary>
    public class CheckBarringInfo
    {
        /// <summary>
        /// 患者类型
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 标本类型
        /// </summary>
        public IList<short> SampleType { get; set; }
    }
}
