/*
 * Non-partial holder whose constructor presets Id, GermId and MediId to -1 and Content to the
 * empty string, so no member starts null.
 */
namespace Data.Model
{
    public class KnowledgeMediGerm
    {
        public KnowledgeMediGerm()
        {
            Id = -1;
            GermId = -1;
            MediId = -1;
            Content = "";
        }

        public long Id { get; set; }

        public int GermId { get; set; }

        public int MediId { get; set; }

        public string Content { get; set; }
    }
}
