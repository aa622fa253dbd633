namespace Data.Common
{
    /// <summary>
    /// 患者编号
    /// </summary>
    public class PatientCodeData
    {
        /// <summary>
        /// 患者类型
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 患者编码
        /// </summary>
        public string PatientCode { get; set; }
    }
}
