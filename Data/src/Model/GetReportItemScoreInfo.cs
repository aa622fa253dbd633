/*
 * Holds one scored item result: its GroupId, item name, id and alias, the text Result and its
 * status, the decimal Base, Down, Up and Score values, and Comments.
 */
namespace Data.Model
{
    public class GetReportItemScoreInfo
    {
        public int GroupId { get; set; }

        public string ItemName { get; set; }

        public int ItemId { get; set; }

        public string Result { get; set; }

        public short ResultStatus { get; set; }

        public decimal Base { get; set; }

        public decimal Down { get; set; }

        public decimal Up { get; set; }

        public decimal Score { get; set; }

        public string Comments { get; set; }

        /// <summary>
        /// Id is a long, while GroupId and ItemId are ints here, unlike the long ids in
        /// ReportScore.
        /// </summary>
        public long Id { get; set; }

        public string ItemAlias { get; set; }
    }
}
