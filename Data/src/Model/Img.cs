namespace Data.Model
{
    public class img
    {
        /// <summary>
        /// 医护监护
        /// </summary>
        public string ImgSign { get; set; }
        /// <summary>
        /// 医生签名
        /// </summary>
        public string ImgSignUser { get; set; }
    }
}
