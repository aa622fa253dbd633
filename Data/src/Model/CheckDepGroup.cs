namespace Data.Model
{
    /// <summary>
    /// 项目组相关的实体类
    /// </summary>
    public class CheckDepGroup
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public int ItemId { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName { get; set; }
    }
}
