/*
 * Holds BeginTime and EndTime as strings, plus the numeric PatientType, ApplyDep and HspId.
 */
namespace Data.Model {
    public class StaInfectiousDisease {
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        public short PatientType { get; set; }
        public long ApplyDep { get; set; }
        public int HspId { get; set; }
    }
}
