namespace Data.Model
{
    public class GetCenterDiscountInfoByKeyGdis
    {
        /// <summary>
        /// 折扣价格
        /// </summary>
        public decimal DisPrice { get; set; }
        /// <summary>
        /// 项目主键
        /// </summary>
        public long FeeId { get; set; }
        /// <summary>
        /// 疾病主键
        /// </summary>
        public int DiseasesId { get; set; }
        /// <summary>
        /// 科类
        /// </summary>
        public short DepType { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public long Id { get; set; }
    }
}
