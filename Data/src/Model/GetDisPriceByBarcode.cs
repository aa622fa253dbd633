namespace Data.Model
{
    /// <summary>
    /// A fee name with its list price and its discounted price.
    /// </summary>
    public class GetDisPriceByBarcode
    {
        public string FeeName { get; set; }

        public decimal Price { get; set; }

        public decimal DisPrice { get; set; }
    }
}
