/*
 * Purchase record shape for outside sync. Among the ids only BuyId is numeric; the other ids and
 * every date field are strings, so their format is set by whoever fills them. Price and Number are
 * decimal, which allows fractional quantities.
 */
namespace Interface.Example
{
    /// <summary>
    /// 采购信息（对外同步）
    /// </summary>
    public class GetGdsBuyInfoData
    {
        public long BuyId { get; set; }
        public string GdsId { get; set; }
        public string BuyersId { get; set; }
        public string FactoryId { get; set; }
        public string BuyersName { get; set; }
        public string GdsName { get; set; }
        public string FactoryName { get; set; }
        public string Size { get; set; }
        public string Unit { get; set; }
        public decimal Price { get; set; }
        public decimal Number { get; set; }
        public short Level { get; set; }
        public string Note { get; set; }
        public string CreateId { get; set; }
        public string CreateDepId { get; set; }
        public string CreateDate { get; set; }
        public string AuditId { get; set; }
        public string AuditDate { get; set; }
        public string LatestDate { get; set; }
    }
}
