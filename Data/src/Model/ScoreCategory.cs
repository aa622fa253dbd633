/*
 * Assigns an item, with an Alias, to a short Category within a group, along with a Status. The
 * constructor puts -1 in each number and an empty string in Alias.
 */
namespace Data.Model
{
    public class ScoreCategory
    {
        public ScoreCategory()
        {
            Id = -1;
            GroupId = -1;
            Category = -1;
            ItemId = -1;
            Alias = "";
            Status = -1;
        }
        public long Id { get; set; }

        public long GroupId { get; set; }

        public short Category { get; set; }

        public long ItemId { get; set; }

        public string Alias { get; set; }

        public short Status { get; set; }

    }
}
