/*
 * Holds an HspId with BeginTime and EndTime, both kept as strings rather than DateTime.
 */
namespace Data.Model {
    public class WhonetStatistics {
        public int HspId { get; set; }
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
    }
}
