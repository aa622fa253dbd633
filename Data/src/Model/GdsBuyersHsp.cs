/*
 * Holds one row that links a buyer record to an HspId, with a Price and a Status.
 */
namespace Data.Model
{
    public class GdsBuyersHsp
    {
        /// <summary>
        /// Every numeric field starts at -1 rather than 0, Price included as a decimal, so an
        /// instance that was never filled reads -1 throughout.
        /// </summary>
        public GdsBuyersHsp()
        {
            Id = -1;
            BuyersId = -1;
            HspId = -1;
            GdsBuyersId = -1;
            Price = -1;
            Status = -1;
        }

        public long Id
        {
            get;
            set;
        }

        public long BuyersId
        {
            get;
            set;
        }

        public int HspId
        {
            get;
            set;
        }

        public long GdsBuyersId
        {
            get;
            set;
        }

        public decimal Price
        {
            get;
            set;
        }

        public short Status
        {
            get;
            set;
        }
    }
}
