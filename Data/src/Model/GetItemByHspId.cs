namespace Data.Model
{
    /// <summary>
    /// 检验项目医嘱显示 (DictItem.GetItemByHspId)
    /// </summary>
    public class GetItemByHspId
    {
        /// <summary>项目Id</summary>
        public long Id { get; set; }
        /// <summary>项目名称</summary>
        public string Name { get; set; }
        /// <summary>英文名称</summary>
        public string EngName { get; set; }
        /// <summary>单位</summary>
        public string Unit { get; set; }
        /// <summary>医院Id</summary>
        public int HspId { get; set; }
    }
}
