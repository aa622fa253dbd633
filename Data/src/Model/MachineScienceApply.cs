/*
 * Holds one request: hospital, PreText and BeginNo, item alias, text and id, sample count and
 * name, PetType, sex, doctor, request time, phone and FastFlag.
 */
using System;

namespace Data.Model
{
    public class MachineScienceApply
    {
        public long Id { get; set; }

        public string ApplyHsp { get; set; }

        public string PreText { get; set; }

        /// <summary>
        /// BeginNo is a string, not a number, as it is in ScienceApply, where it defaults to "1".
        /// </summary>
        public string BeginNo { get; set; }

        public string ItemAlias { get; set; }

        public int SampleCount { get; set; }

        public string SampleName { get; set; }

        public short PetType { get; set; }

        public short Sex { get; set; }

        public string ApplyDoc { get; set; }

        public DateTime ApplyTime { get; set; }

        public string Phone { get; set; }

        public short FastFlag { get; set; }

        public string ItemInfo { get; set; }

        public long ItemId { get; set; }
    }
}
