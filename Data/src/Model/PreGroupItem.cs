namespace Data.Model
{
    /// <summary>
    /// 预设组合项目对照表
    /// </summary>
    public class PreGroupItem
    {
        public PreGroupItem()
        {
            Id = -1;
            PreId = -1;
            GroupId = -1;
            ItemId = -1;
            Status = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// meta_preset.Id
        /// </summary>
        public long PreId { get; set; }
        /// <summary>
        /// meta_pregroup.Id
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// meta_item.Id
        /// </summary>
        public long ItemId { get; set; }
        /// <summary>
        /// 状态 0 失效 1 有效
        /// </summary>
        public short Status { get; set; }
    }
}
