/*
 * Holds one task with a short Type and FlagEnd, the SubmitData text, the operator's id and name, a
 * DepId and a LocalFile string.
 */
using System;

namespace Data.Model
{
    public class StaTask
    {
        /// <summary>
        /// CreateTime and EndTime are not set, so both start at DateTime.MinValue. Every other
        /// property gets -1 or an empty string.
        /// </summary>
        public StaTask()
        {
            Id = -1;
            Type = -1;
            FlagEnd = -1;
            SubmitData = "";
            OperateId = -1;
            DepId = -1;
            OperateName = "";
            LocalFile = "";
        }
        public long Id { get; set; }

        public short Type { get; set; }

        public short FlagEnd { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime EndTime { get; set; }

        public string SubmitData { get; set; }

        public long OperateId { get; set; }

        public int DepId { get; set; }

        public string OperateName { get; set; }

        public string LocalFile { get; set; }
    }
}
