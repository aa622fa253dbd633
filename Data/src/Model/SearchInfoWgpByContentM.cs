namespace Data.Model
{
    /// <summary>
    /// 工作组分页内容 (cf. SearchInfoProfByContentM)
    /// </summary>
    public class SearchInfoWgpByContentM
    {
        /// <summary>工作组Id</summary>
        public int Id { get; set; }
        /// <summary>工作组名称</summary>
        public string Name { get; set; }
        /// <summary>状态</summary>
        public short Status { get; set; }
        /// <summary>科室Id</summary>
        public int DepId { get; set; }
        /// <summary>科室名称</summary>
        public string DepName { get; set; }
    }
}
