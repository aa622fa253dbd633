/*
 * Links a GermId to a MediId with a Status. The constructor sets all four properties to -1, so
 * unset ids read -1 rather than 0.
 */
namespace Data.Model {
    public class DictGermMedi {
        public DictGermMedi() {
            GermId = -1;
            MediId = -1;
            Status = -1;
            Id = -1;
        }

        public int GermId { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }

        public int MediId { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public short Status { get; set; }
    }
}
