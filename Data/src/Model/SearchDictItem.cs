namespace Data.Model
{
    /// <summary>
    /// 检验项目 (DictItem.SearchDictItemWhereGroupId/SearchAllDictItem)
    /// </summary>
    public class SearchDictItem
    {
        /// <summary>项目Id</summary>
        public long Id { get; set; }
        /// <summary>项目名称</summary>
        public string Name { get; set; }
        /// <summary>英文名称</summary>
        public string EngName { get; set; }
        /// <summary>拼音码</summary>
        public string PyCode { get; set; }
        /// <summary>五笔码</summary>
        public string WbCode { get; set; }
        /// <summary>单位</summary>
        public string Unit { get; set; }
        /// <summary>方法组Id</summary>
        public long GroupId { get; set; }
    }
}
