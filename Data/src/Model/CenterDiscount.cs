namespace Data.Model
{
    public class CenterDiscount
    {
        public CenterDiscount()
        {
            this.Id = -1;
            this.GdisId = -1;
            this.Price = -1M;
            this.Key = -1;
            this.DiseasesId = -1;
            this.DepType = -1;
            this.DictFeeId = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///折扣id
        /// </summary>
        public long GdisId { get; set; }

        /// <summary>
        ///折后价
        /// </summary>
        public decimal Price { get; set; }

        public short Key { get; set; }

        /// <summary>
        ///疾病
        /// </summary>
        public int DiseasesId { get; set; }

        /// <summary>
        ///受检类别
        /// </summary>
        public short DepType { get; set; }

        /// <summary>
        ///收费项目
        /// </summary>
        public long DictFeeId { get; set; }
    }
}
