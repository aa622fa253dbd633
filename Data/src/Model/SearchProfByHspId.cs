namespace Data.Model
{
    /// <summary>
    /// 医院下科室的专业 (InfoProf.SearchProfByHspId; cf. GetHspDepProfName)
    /// </summary>
    public class SearchProfByHspId
    {
        /// <summary>专业Id</summary>
        public int Id { get; set; }
        /// <summary>专业名称</summary>
        public string Name { get; set; }
        /// <summary>科室Id</summary>
        public int DepId { get; set; }
        /// <summary>科室名称</summary>
        public string DepName { get; set; }
        /// <summary>医院Id</summary>
        public int HspId { get; set; }
    }
}
