/*
 * Pairs a Formula with a Remark text for a group, with a Status. The numbers start at -1 and both
 * strings start empty.
 */
namespace Data.Model
{
    public class ScoreRemark
    {
        public ScoreRemark()
        {
            Id = -1;
            GroupId = -1;
            Formula = "";
            Remark = "";
            Status = -1;
        }
        public long Id { get; set; }

        public long GroupId { get; set; }

        public string Formula { get; set; }

        public string Remark { get; set; }

        public short Status { get; set; }
    }
}
