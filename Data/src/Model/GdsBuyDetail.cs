/*
 * Plain data holder for one confirmation carrying a BuyId; the constructor sets every field,
 * including ConfirmDate to a fixed placeholder timestamp and ConfirmNumber to -1 as a decimal.
 */
using System;

namespace Data.Model
{
    public class GdsBuyDetail
    {
        public GdsBuyDetail()
        {
            Id = -1L;
            BuyId = -1L;
            ConfirmDate = DateTime.Parse("2000-01-01 23:59:59.000");
            ConfirmName = "";
            ConfirmId = -1L;
            ConfirmNumber = -1;
            Status = -1;
        }

        public long Id { get; set; }

        public long BuyId { get; set; }

        public DateTime ConfirmDate { get; set; }

        public string ConfirmName { get; set; }

        public long ConfirmId { get; set; }

        public decimal ConfirmNumber { get; set; }

        public short Status { get; set; }
    }
}
