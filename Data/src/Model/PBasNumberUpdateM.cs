/*
 * Pairs a short NumType, the same type as in BasNumber, with a long SerialNumber.
 */
namespace Data.Model {
    public class PBasNumberUpdateM {
        public short NumType { get; set; }
        public long SerialNumber { get; set; }
    }
}
