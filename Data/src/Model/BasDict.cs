/*
 * Plain holder for class and subclass numbers and names. It has no constructor, so numbers default
 * to zero and strings to null.
 */
namespace Data.Model {
    public class BasDict {

        public int ClassNo { get; set; }
        public string ClassName { get; set; }
        public int SubClassNo { get; set; }
        public string SubClassName { get; set; }
        public string Describe { get; set; }
        public short Status { get; set; }
    }
}
