/*
 * Wraps one long SerialNumber, which defaults to zero when unassigned.
 */
namespace Data.Model {
    public class RBasNumberUpdateBatch {
        public long SerialNumber { get; set; }
    }
}
