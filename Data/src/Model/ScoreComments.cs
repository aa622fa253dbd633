/*
 * Holds a Formula text and the Comments tied to it for a group and category, with an int Level and
 * a Status.
 */
namespace Data.Model
{
    public class ScoreComments
    {
        /// <summary>
        /// Level is an int while Category and Status are shorts. All of them start at -1, and both
        /// strings start empty.
        /// </summary>
        public ScoreComments()
        {
            Id = -1;
            Formula = "";
            Comments = "";
            GroupId = -1;
            Category = -1;
            Level = -1;
            Status = -1;
        }
        public long Id { get; set; }

        public string Formula { get; set; }

        public string Comments { get; set; }

        public long GroupId { get; set; }

        public short Category { get; set; }

        public int Level { get; set; }

        public short Status { get; set; }

    }
}
