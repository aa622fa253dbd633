/*
 * Non-partial holder whose constructor presets Id and ItemId to -1 and Content to the empty
 * string.
 */
namespace Data.Model
{
    public class KnowledgeItem
    {
        public KnowledgeItem()
        {
            Id = -1;
            ItemId = -1;
            Content = "";
        }

        public long Id { get; set; }

        public long ItemId { get; set; }

        public string Content { get; set; }
    }
}
