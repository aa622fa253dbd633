/*
 * Pairs an int Num with an int NumType. BasNumber stores NumType as short.
 */
namespace Data.Model {
    public class PBasNumberUpdateBatch {
        public int Num { get; set; }
        public int NumType { get; set; }
    }
}
