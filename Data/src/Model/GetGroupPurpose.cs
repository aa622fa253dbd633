namespace Data.Model
{
    /// <summary>
    /// 方法组对应用途 (cf. SearchGroupPurpose)
    /// </summary>
    public class GetGroupPurpose
    {
        /// <summary>用途Id</summary>
        public int Id { get; set; }
        /// <summary>标本Id</summary>
        public int SampleId { get; set; }
        /// <summary>方法组Id</summary>
        public long GroupId { get; set; }
        /// <summary>用途名称</summary>
        public string Name { get; set; }
        /// <summary>方法组名称</summary>
        public string GroupName { get; set; }
    }
}
