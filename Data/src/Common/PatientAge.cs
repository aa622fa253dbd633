namespace Data.Common
{
    public class PatientAge
    {
        /// <summary>
        /// 原数字
        /// </summary>
        public short Age { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public short AgeUnit { get; set; }
    }
}
