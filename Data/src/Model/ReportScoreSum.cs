/*
 * Holds a total score for one report barcode with its Comments, plus a calculated score and an
 * additional score, each paired with its own info string.
 */
namespace Data.Model
{
    public class ReportScoreSum
    {
        /// <summary>
        /// Every decimal starts at decimal.MinusOne and every string at empty, so no property is
        /// null. A value set by a caller can be told from an untouched one unless it is -1.
        /// </summary>
        public ReportScoreSum()
        {
            Id = -1;
            Score = decimal.MinusOne;
            Comments = "";
            ReportBarcodeId = -1;
            CalculateScore = decimal.MinusOne;
            CalculateInfo = "";
            AdditionalInfo = "";
            AdditionalScore = decimal.MinusOne;
        }
        public long Id { get; set; }

        public decimal Score { get; set; }

        public string Comments { get; set; }

        public long ReportBarcodeId { get; set; }

        public decimal CalculateScore { get; set; }

        public string CalculateInfo { get; set; }

        public string AdditionalInfo { get; set; }

        public decimal AdditionalScore { get; set; }
    }
}
