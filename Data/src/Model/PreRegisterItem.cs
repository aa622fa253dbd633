namespace Data.Model
{
    /// <summary>
    /// 预登记项目流程表
    /// </summary>
    public class PreRegisterItem
    {
        public PreRegisterItem()
        {
            Id = -1;
            PreRegisterId = -1;
            GroupId = -1;
            ItemId = -1;
            ItemName = "";
            ItemEname = "";
            ItemUnit = "";
            Expression = "";
            Result = "";
            Status = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// meta_preset_register.Id
        /// </summary>
        public long PreRegisterId { get; set; }
        /// <summary>
        /// 预登记项目的组合项目ID
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 项目名
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 英文项目名
        /// </summary>
        public string ItemEname { get; set; }
        /// <summary>
        /// 项目单位
        /// </summary>
        public string ItemUnit { get; set; }
        /// <summary>
        /// 公式
        /// </summary>
        public string Expression { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 状态 0 无效状态 1 有效状态
        /// </summary>
        public short Status { get; set; }
    }
}
