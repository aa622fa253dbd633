/*
 * Holds the subclass number, SubClassName, Describe and Status of BasDict, without ClassNo and
 * ClassName.
 */
namespace Data.Model {
    public class SearchBasDictByClassNoM {
        public int SubClassNo { get; set; }
        public string SubClassName { get; set; }
        public string Describe { get; set; }
        public short Status { get; set; }
    }
}
