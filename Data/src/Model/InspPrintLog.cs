/*
 * Property holder whose constructor presets Id, OperId, PrintType and DepId to -1; ExternalId,
 * OperName and Content stay null.
 */
using System;

namespace Data.Model
{
    public partial class InspPrintLog
    {
        public InspPrintLog()
        {
            Id = -1;
            OperId = -1;
            PrintType = -1;
            DepId = -1;
        }

        public long Id { get; set; }

        public string ExternalId { get; set; }

        public long OperId { get; set; }

        public string OperName { get; set; }

        public DateTime PrintTime { get; set; }

        public int PrintType { get; set; }

        /// <summary>
        /// BeginOperTime and EndOperTime are DateTime here and, like PrintTime, start at
        /// DateTime.MinValue when not assigned.
        /// </summary>
        public DateTime BeginOperTime { get; set; }

        public DateTime EndOperTime { get; set; }

        public string Content { get; set; }

        public int DepId { get; set; }
    }
}
