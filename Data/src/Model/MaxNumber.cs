/*
 * Wraps one int MaxNum, which defaults to zero when unassigned.
 */
namespace Data.Model {
    public class MaxNumber {
        public int MaxNum { get; set; }
    }
}
