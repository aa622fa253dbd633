/*
 * Pairs an int Sum with a short Type, a long Key and its KeyName string. It has no logic.
 */
using System;

namespace Data.Model
{
    public class GetReportCorrectionChartInfo
    {
        public int Sum { get; set; }

        public short Type { get; set; }

        public string KeyName { get; set; }

        public long Key { get; set; }
    }
}
