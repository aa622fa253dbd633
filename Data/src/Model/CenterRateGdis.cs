/*
 * Stores two prices for one gdis detail line under a rate: its gdis price and its discounted
 * price.
 */
namespace Data.Model
{
    public class CenterRateGdis
    {
        /// <summary>
        /// Both prices start at -1M, matching the -1 defaults of the ids, so an unset price reads
        /// as negative rather than zero.
        /// </summary>
        public CenterRateGdis()
        {
            this.Id = -1;
            this.GdisDetailId = -1;
            this.RateId = -1;
            this.DisPrice = -1M;
            this.Price = -1M;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///gdis详情
        /// </summary>
        public long GdisDetailId { get; set; }

        public long RateId { get; set; }

        /// <summary>
        ///折后价
        /// </summary>
        public decimal DisPrice { get; set; }

        /// <summary>
        ///gdis价
        /// </summary>
        public decimal Price { get; set; }
    }
}
