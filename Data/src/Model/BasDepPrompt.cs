/*
 * Plain data holder linking a DepId to a PromptId with a Status. The constructor sets all four
 * properties to -1 instead of zero.
 */
namespace Data.Model
{
    public class BasDepPrompt
    {
        public BasDepPrompt()
        {
            this.Id = -1;
            this.DepId = -1;
            this.PromptId = -1;
            this.Status = -1;
        }

        public long Id { get; set; }

        public int DepId { get; set; }

        public long PromptId { get; set; }

        public short Status { get; set; }
    }
}
