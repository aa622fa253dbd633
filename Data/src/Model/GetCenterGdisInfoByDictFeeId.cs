namespace Data.Model
{
    public class GetCenterGdisInfoByDictFeeId
    {
        /// <summary>
        /// 折扣主键
        /// </summary>
        public long GdisId { get; set; }
        /// <summary>
        /// 折扣价本币
        /// </summary>
        public decimal Price { get; set; }
    }
}
