namespace Data.Model
{
    /// <summary>
    /// 医院名称及省市 (InfoHsp.SearchInfoHspNameCityByHspId)
    /// </summary>
    public class InfoHspNameByCity
    {
        /// <summary>医院名称</summary>
        public string Name { get; set; }
        /// <summary>省份</summary>
        public string Province { get; set; }
        /// <summary>城市</summary>
        public string City { get; set; }
    }
}
