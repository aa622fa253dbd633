/*
 * GdsBuyers pairs a BuyersId with a goods basis id and that item's size, price, unit, factory,
 * approval, department and code, and its constructor gives numbers -1 and strings empty.
 * GetGdsBuyersAllInfo and GetBuyerInfoByKey are projections without constructors that add display
 * names alongside or instead of the numeric codes.
 */
namespace Data.Model
{
    public class GdsBuyers
    {
        public GdsBuyers()
        {
            Id = -1L;
            BuyersId = -1L;
            Status = -1;
            GdsBasisId = -1;
            Size = -1;
            Price = -1;
            Unit = -1;
            Factory = -1;
            Approval = "";
            DepId = -1;
            Code = "";
        }

        public long Id { get; set; }

        public long BuyersId { get; set; }

        public short Status { get; set; }

        public int GdsBasisId { get; set; }

        public int Size { get; set; }

        /// <summary>
        /// Decimal price; the constructor's -1 converts implicitly to -1m.
        /// </summary>
        public decimal Price { get; set; }

        public short Unit { get; set; }

        public int Factory { get; set; }

        public string Approval { get; set; }

        public int DepId { get; set; }

        public string Code { get; set; }
    }

    public class GetGdsBuyersAllInfo
    {
        public long Id { get; set; }

        public long BuyersId { get; set; }

        public string BuyersName { get; set; }

        public short Status { get; set; }

        public int GdsBasisId { get; set; }

        /// <summary>
        /// SizeName is text, in place of the int Size that GdsBuyers holds.
        /// </summary>
        public string SizeName { get; set; }

        public decimal Price { get; set; }

        public short Unit { get; set; }

        public int Factory { get; set; }

        public string FactoryName { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public string GdsBasisName { get; set; }

        public string Approval { get; set; }

        public string Code { get; set; }
    }

    /// <summary>
    /// Holds only display strings besides Id and Price: every other field is text rather than a
    /// numeric code.
    /// </summary>
    public class GetBuyerInfoByKey
    {
        public long Id { get; set; }

        public string Approval { get; set; }

        public decimal Price { get; set; }

        public string BuyersName { get; set; }

        public string GdsName { get; set; }

        public string SizeName { get; set; }

        public string UnitName { get; set; }

        /// <summary>
        /// TypeName has no counterpart among the fields of GdsBuyers.
        /// </summary>
        public string TypeName { get; set; }

        public string FactoryName { get; set; }

        public string Code { get; set; }
    }
}
