namespace Data.Model
{
    /// <summary>
    /// 地区编码 (AreaCode.SearchAreaCode)
    /// </summary>
    public class AreaCode
    {
        /// <summary>地区Id</summary>
        public int Id { get; set; }
        /// <summary>地区名称</summary>
        public string Name { get; set; }
        /// <summary>所属城市Id</summary>
        public int CityId { get; set; }
    }
}
