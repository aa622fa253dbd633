/*
 * Holds one additional-score entry: a short Key, a Formula text, a decimal Score and a Describe
 * text. The defaults are -1, decimal.MinusOne and empty strings.
 */
namespace Data.Model
{
    public class ScoreAdditional
    {
        public ScoreAdditional()
        {
            Id = -1;
            Key = -1;
            Formula = "";
            Score = decimal.MinusOne;
            Describe = "";
        }
        public long Id { get; set; }

        public short Key { get; set; }

        public string Formula { get; set; }

        public decimal Score { get; set; }

        public string Describe { get; set; }
    }
}
