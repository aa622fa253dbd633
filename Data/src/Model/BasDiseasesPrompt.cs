/*
 * Pairs a prompt with a disease as one dictionary row with a status.
 */
namespace Data.Model
{
    /// <summary>
    ///基础字典-疾病提示
    /// </summary>
    public class BasDiseasesPrompt
    {
        /// <summary>
        /// All four fields start at -1. PromptId is a long but DiseasesId is an int, so their id
        /// ranges differ.
        /// </summary>
        public BasDiseasesPrompt()
        {
            this.Id = -1;
            this.PromptId = -1;
            this.DiseasesId = -1;
            this.Status = -1;
        }

        public long Id { get; set; }

        /// <summary>
        ///提示
        /// </summary>
        public long PromptId { get; set; }

        /// <summary>
        ///疾病
        /// </summary>
        public int DiseasesId { get; set; }

        public short Status { get; set; }
    }
}
