namespace Data.Model
{
    public class BasDealersHsp
    {
        public BasDealersHsp()
        {
            this.Id = -1;
            this.DealersId = -1;
            this.HspId = -1;
            this.Status = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///客户ID
        /// </summary>
        public long DealersId { get; set; }

        /// <summary>
        ///医院ID
        /// </summary>
        public int HspId { get; set; }

        /// <summary>
        ///状态(1-有效 0-无效)
        /// </summary>
        public short Status { get; set; }
    }
}
