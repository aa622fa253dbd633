/*
 * Plain property bag pairing an item and a machine with four Int32 tallies; with no constructor,
 * the tallies start at zero and the names at null.
 */
using System;

namespace Data.Model
{
    public class GetAnalysisPointStatistics
    {
        public Int32 ItemId { set; get; }
        public String ItemName { set; get; }
        public String MachineName { set; get; }
        public Int32 MachineId { set; get; }
        public Int32 Low { set; get; }
        public Int32 Warn { set; get; }
        public Int32 Incontr { set; get; }
        public Int32 AllCount { set; get; }
    }
}
