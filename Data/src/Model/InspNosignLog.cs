/*
 * Property holder whose constructor presets all six numeric members to -1, so a new instance can
 * be told apart from one given an explicit 0.
 */
using System;

namespace Data.Model
{
    public partial class InspNosignLog
    {

        public InspNosignLog()
        {
            Id = -1;
            ApplyGroupId = -1;
            OperId = -1;
            SignType = -1;
            RefuseType = -1;
            DepId = -1;
        }

        public long Id { get; set; }

        public long ApplyGroupId { get; set; }

        public string OperName { get; set; }

        public long OperId { get; set; }

        /// <summary>
        /// The constructor does not touch this member, so it stays DateTime.MinValue; OperName and
        /// Content likewise stay null.
        /// </summary>
        public DateTime CreateTime { get; set; }

        public string Content { get; set; }

        public short SignType { get; set; }

        public long RefuseType { get; set; }

        public int DepId { get; set; }

    }
}
