namespace Data.Model
{
    /// <summary>
    ///ccenter_applyprice
    /// </summary>
    public class CenterApplyPrice
    {
        public CenterApplyPrice()
        {
            this.Id = -1;
            this.ApplyGroupId = -1;
            this.Price = -1M;
            this.CenterHspId = -1;
            this.HspId = -1;
            this.DictFeeId = -1;
            this.Count = -1;
            this.InspPrice = -1M;
            this.Status = -1;
        }

        /// <summary>
        ///审批表ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///审批组ID
        /// </summary>
        public long ApplyGroupId { get; set; }

        /// <summary>
        ///价格 
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        ///中心医院ID
        /// </summary>
        public int CenterHspId { get; set; }

        /// <summary>
        ///客户ID
        /// </summary>
        public int HspId { get; set; }

        /// <summary>
        ///医院项目字典ID
        /// </summary>
        public long DictFeeId { get; set; }

        /// <summary>
        ///收费数量
        /// </summary>
        public short Count { get; set; }

        /// <summary>
        ///小海报显示
        /// </summary>
        public decimal InspPrice { get; set; }

        /// <summary>
        ///状态:-2  已锁定
        /// </summary>
        public short Status { get; set; }
    }
}
