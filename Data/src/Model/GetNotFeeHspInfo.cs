namespace Data.Model
{
    public class GetNotFeeHspInfo
    {
        /// <summary>
        ///主键
        /// </summary>
        public long DictFeeId { get; set; }

        /// <summary>
        ///客户ID
        /// </summary>
        public int ApplyHspId { get; set; }

        /// <summary>
        ///客户level
        /// </summary>
        public short Level { get; set; }

        public int CityId { get; set; }
    }
}
