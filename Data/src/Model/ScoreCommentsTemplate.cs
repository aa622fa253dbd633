/*
 * Holds one Comments text per GroupId, with a Status. The constructor sets the ids and Status to
 * -1 and Comments to empty.
 */
namespace Data.Model
{
    public class ScoreCommentsTemplate
    {
        public ScoreCommentsTemplate()
        {
            Id = -1;
            GroupId = -1;
            Comments = "";
            Status = -1;
        }

        public long Id { get; set; }

        public long GroupId { get; set; }

        public string Comments { get; set; }

        public short Status { get; set; }
    }
}
