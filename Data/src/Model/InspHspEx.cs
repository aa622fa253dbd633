namespace Data.Model
{
    /// <summary>
    /// 检验医院(含省市区名称) (Insphsp.*)
    /// </summary>
    public class InspHspEx
    {
        /// <summary>医院Id</summary>
        public int IdHsp { get; set; }
        /// <summary>医院名称</summary>
        public string HspName { get; set; }
        /// <summary>科室Id</summary>
        public int IdDep { get; set; }
        /// <summary>专业</summary>
        public int Prof { get; set; }
        /// <summary>省份Id</summary>
        public int IdProvince { get; set; }
        /// <summary>省份名称</summary>
        public string ProvinceName { get; set; }
        /// <summary>城市Id</summary>
        public int IdCity { get; set; }
        /// <summary>城市名称</summary>
        public string CityName { get; set; }
        /// <summary>地区Id</summary>
        public int IdArea { get; set; }
        /// <summary>地区名称</summary>
        public string AreaName { get; set; }
        /// <summary>隶属医院Id</summary>
        public int IdAffiliatedHsp { get; set; }
    }
}
