/*
 * Plain data holder with a name, department, contact, address and naming codes; the constructor
 * sets Id, DepId and Status to -1 and every string to empty.
 */
namespace Data.Model
{
    public class GdsBuyersInfo
    {
        public GdsBuyersInfo()
        {
            Id = -1L;
            Name = "";
            DepId = -1;
            Note = "";
            Status = -1;
            Contact = "";
            Address = "";
            PyName = "";
            WbCode = "";
        }

        /// <summary>
        /// Id is a long, the same type as BuyersId on GdsBuyers and GdsBuy.
        /// </summary>
        public long Id { get; set; }

        public string Name { get; set; }

        public int DepId { get; set; }

        public string Note { get; set; }

        public short Status { get; set; }

        public string Contact { get; set; }

        public string Address { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }
    }
}
