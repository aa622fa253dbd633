namespace Data.Model
{
    /// <summary>
    ///基础字典-客户人员
    /// </summary>
    public class BasDealersUser
    {
        public BasDealersUser()
        {
            this.Id = -1;
            this.DealersId = -1;
            this.UserId = -1;
            this.Status = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///客户
        /// </summary>
        public long DealersId { get; set; }

        /// <summary>
        ///业务员
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        ///状态(1-有效 0-无效)
        /// </summary>
        public short Status { get; set; }
    }
}
