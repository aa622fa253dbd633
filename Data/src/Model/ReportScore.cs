/*
 * Stores one item score for a report barcode, with its group and item ids, its Up, Down and Base
 * values, and Comments.
 */
namespace Data.Model
{
    public class ReportScore
    {
        /// <summary>
        /// Starts every numeric property at -1 and Comments at an empty string, so an unassigned
        /// field reads as -1 rather than 0. A real value of -1 is indistinguishable from an
        /// untouched one.
        /// </summary>
        public ReportScore()
        {
            Id = -1;
            GroupId = -1;
            ItemId = -1;
            Up = decimal.MinusOne;
            Down = decimal.MinusOne;
            Base = decimal.MinusOne;
            ReportBarcodeId = -1;
            Score = decimal.MinusOne;
            Comments = "";
        }
        public long Id { get; set; }

        public long GroupId { get; set; }

        public long ItemId { get; set; }

        public decimal Up { get; set; }

        public decimal Down { get; set; }

        public decimal Base { get; set; }

        public long ReportBarcodeId { get; set; }

        public decimal Score { get; set; }

        public string Comments { get; set; }
    }
}
