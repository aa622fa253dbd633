/*
 * Carries InspPrintLog's members plus DepName and PrintName. It has no constructor, so its numeric
 * members start at 0 instead of -1.
 */
using System;

namespace Data.Model
{
    public partial class InspPrintLogExt
    {
        public long Id { get; set; }

        public string ExternalId { get; set; }

        public long OperId { get; set; }

        public string OperName { get; set; }

        public DateTime PrintTime { get; set; }

        public int PrintType { get; set; }

        /// <summary>
        /// Held as a string here, not as the DateTime used in InspPrintLog.
        /// </summary>
        public string BeginOperTime { get; set; }

        public string EndOperTime { get; set; }

        public string Content { get; set; }

        public int DepId { get; set; }

        public string DepName { get; set; }

        public string PrintName { get; set; }

    }
}
