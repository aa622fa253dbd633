/*
 * Holds one named template made of several parts: an ItemId string, and six short values, Low,
 * High, Normal, Negative, Positive and Weakly. It also has the GreaterThan, LessThan, Ge and Le
 * strings and two text-result strings. No logic here evaluates them.
 */
namespace Data.Model
{
    public class StaItemTemplate
    {
        /// <summary>
        /// Every property is initialized: the shorts to -1 and all strings, ItemId included, to
        /// empty.
        /// </summary>
        public StaItemTemplate()
        {
            Id = -1;
            Name = "";
            ItemId = "";
            Low = -1;
            High = -1;
            Normal = -1;
            Negative = -1;
            Positive = -1;
            Weakly = -1;
            GreaterThan = "";
            LessThan = "";
            Ge = "";
            Le = "";
            TextResultContain = "";
            TextResultExclusive = "";
        }
        public long Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// ItemId is a string here, not the long id used by ScienceApplyItem and ScoreCategory.
        /// </summary>
        public string ItemId { get; set; }

        public short Low { get; set; }

        public short High { get; set; }

        public short Normal { get; set; }

        public short Negative { get; set; }

        public short Positive { get; set; }

        public short Weakly { get; set; }

        public string GreaterThan { get; set; }

        public string LessThan { get; set; }

        public string Ge { get; set; }

        public string Le { get; set; }

        public string TextResultContain { get; set; }

        public string TextResultExclusive { get; set; }
    }
}
