/*
 * Has the same properties as DictBreakpoint plus MediName, but no constructor. Numbers therefore
 * start at zero and strings at null, rather than at -1 and empty.
 */
namespace Data.Model {
    public class DictBreakpointInfo {
        public long Id { get; set; }
        public short RangeType { get; set; }
        public long RangeId { get; set; }
        public int MediId { get; set; }
        /// <summary>
        /// This is the only property that DictBreakpoint lacks.
        /// </summary>
        public string MediName { get; set; }
        public string Description { get; set; }
        public string Paper { get; set; }
        public string KbI { get; set; }
        public string KbSdd { get; set; }
        public string KbS { get; set; }
        public string KbR { get; set; }
        public string MicS { get; set; }
        public string MicI { get; set; }
        public string MicR { get; set; }
        public string MicSdd { get; set; }
    }
}
