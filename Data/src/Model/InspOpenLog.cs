/*
 * Property holder whose constructor presets Id, ApplyGroupId, OpenType, OpenId and DepId to -1;
 * ExternalId, Content and OpenName stay null, and OpenTime stays DateTime.MinValue.
 */
using System;

namespace Data.Model
{
    public partial class InspOpenLog
    {
        public InspOpenLog()
        {
            Id = -1;
            ApplyGroupId = -1;
            OpenType = -1;
            OpenId = -1;
            DepId = -1;
         }

        public long Id { get; set; }

        public long ApplyGroupId { get; set; }

        public string ExternalId { get; set; }

        /// <summary>
        /// Short-typed, so its values are limited to -32768 through 32767.
        /// </summary>
        public short OpenType { get; set; }

        public string Content { get; set; }

        public DateTime OpenTime { get; set; }

        public string OpenName { get; set; }

        public long OpenId { get; set; }

        public int DepId { get; set; }

    }
}
