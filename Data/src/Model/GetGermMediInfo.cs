/*
 * Joins MachineId, GermId and MediId with MediName, MediEngName, two code strings and two channel
 * strings. It has no constructor, so the ids start at zero.
 */
namespace Data.Model {
    public class GetGermMediInfo {
        public int MachineId { get; set; }
        public int GermId { get; set; }
        public int MediId { get; set; }
        public string MediName { get; set; }
        public string MediEngName { get; set; }
        public string WbCode { get; set; }
        public string PyCode { get; set; }
        public string GermChannel { get; set; }
        public string MediChannel { get; set; }
    }
}
