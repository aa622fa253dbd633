namespace Data.Model
{
    using System;

    /// <summary>
    ///ccenter_applyprice_log
    /// </summary>
    public class CenterApplyPriceLog
    {
        public CenterApplyPriceLog()
        {
            this.Id = "";
            this.ApplyGroupId = -1;
            this.Price = -1M;
            this.CenterHspId = -1;
            this.HspId = -1;
            this.DictFeeId = -1;
            this.Count = -1;
            this.InspPrice = -1M;
        }

        public string Id { get; set; }

        /// <summary>
        ///审批表ID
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

        public System.DateTime CreateTime { get; set; }
    }
}
