namespace Data.Model
{
    /// <summary>
    /// 科室下的专业 (InfoProf.SearchProf/SearchAllProfList; cf. InfoProf)
    /// </summary>
    public class SearchProfM
    {
        /// <summary>专业Id</summary>
        public int Id { get; set; }
        /// <summary>专业名称</summary>
        public string Name { get; set; }
        /// <summary>科室Id</summary>
        public int DepId { get; set; }
    }
}
