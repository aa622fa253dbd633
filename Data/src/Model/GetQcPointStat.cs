/*
 * Per-machine statistics row with department and profession names and four Int32 counts; with no
 * constructor, the counts start at zero and the names at null.
 */
using System;

namespace Data.Model
{
    public class GetQcPointStat
    {
        public String InspDepName { get; set; }
        public String InspProfName { get; set; }
        public String MachineName { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 ItemCount { get; set; }
        public Int32 QcItemCount { get; set; }
        public Int32 QcCount { get; set; }
        public Int32 QcLostCount { get; set; }
    }
}
