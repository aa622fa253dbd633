/*
 * Holds one request record. It covers the creator, the requesting department and doctor, the
 * hospital and center hospital ids, and the dealer. It also holds contact details, the delivery
 * operator, and the sample type, format, count and numbering. Age, sex, PetType, FastFlag and
 * Status complete it. The constructor gives most properties -1 or an empty string.
 */
using System;

namespace Data.Model
{
    public class ScienceApply
    {
        /// <summary>
        /// AgeDisplay and the three DateTime values, CreateTime, ApplyTime and DeliverTime, are not
        /// assigned here, so they start as null and DateTime.MinValue respectively.
        /// </summary>
        public ScienceApply()
        {
            Id = -1;
            CreateName = "";
            CreateId = -1;
            Sex = -1;
            AgeUnit = -1;
            Age = -1;
            ApplyDep = -1;
            ApplyDoc = "";
            ApplyDocId = -1;
            Status = -1;
            HspId = -1;
            CenterHspId = -1;
            DealersId = -1;
            PetType = -1;
            Email = "";
            Phone = "";
            DeliverOper = "";
            DeliverOperId = -1;
            SampleId = -1;
            SampleFormatId = -1;
            SampleCount = -1;
            PreText = "";
            // BeginNo is the only string default that is not empty. A new request therefore holds
            // PreText "" and BeginNo "1" until a caller changes them.
            BeginNo = "1";
            FastFlag = -1;
            SampleNo = "";
        }
        public long Id { get; set; }

        public int HspId { get; set; }

        public int CenterHspId { get; set; }

        public long DealersId { get; set; }

        public int PetType { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string CreateName { get; set; }

        public long CreateId { get; set; }

        public DateTime CreateTime { get; set; }

        public short Sex { get; set; }

        public short Age { get; set; }

        public short AgeUnit { get; set; }

        public string AgeDisplay { get; set; }

        public short FastFlag { get; set; }

        public int ApplyDep { get; set; }

        public string ApplyDoc { get; set; }

        public long ApplyDocId { get; set; }

        public DateTime ApplyTime { get; set; }

        public string DeliverOper { get; set; }

        public long DeliverOperId { get; set; }

        public DateTime DeliverTime { get; set; }

        public int SampleId { get; set; }

        public int SampleFormatId { get; set; }

        public int SampleCount { get; set; }

        public string PreText { get; set; }

        public string BeginNo { get; set; }

        public short Status { get; set; }

        public string SampleNo { get; set; }
    }
}
