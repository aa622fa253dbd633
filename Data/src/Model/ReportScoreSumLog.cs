/*
 * Has exactly the properties, types and constructor defaults of ReportScoreLog, as a separate
 * type.
 */
using System;

namespace Data.Model
{
    public class ReportScoreSumLog
    {
        /// <summary>
        /// OperaTime is not set here, so it stays DateTime.MinValue until assigned; every other
        /// property gets -1 or an empty string.
        /// </summary>
        public ReportScoreSumLog()
        {
            Id = -1;
            LogId = -1;
            Status = -1;
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            Type = -1;
        }

        public long Id { get; set; }

        public long LogId { get; set; }

        public short Status { get; set; }

        public DateTime OperaTime { get; set; }

        public string OperaName { get; set; }

        public long OperaId { get; set; }

        public int OperaDepId { get; set; }

        public short Type { get; set; }
    }
}
