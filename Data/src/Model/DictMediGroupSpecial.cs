/*
 * DictMediGroupSpecial links one medicine id to a MediGroup within the scope given by RangeType
 * and RangeId, with a Status code. DictMediGroupSpecialInfo is the same row plus the group and
 * medicine names. The entity starts every field at -1, while the Info row has no constructor, so
 * its numbers start at 0 and its names at null.
 */
namespace Data.Model
{
    public class DictMediGroupSpecial
    {
        #region Default Constructor

        public DictMediGroupSpecial()
        {
            Id = -1;
            Status = -1;
            MediGroup = -1;
            RangeType = -1;
            RangeId = -1;
            MediId = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public short Status { get; set; }

        public short MediGroup { get; set; }

        public short RangeType { get; set; }

        public long RangeId { get; set; }

        public int MediId { get; set; }

        #endregion
    }

    public class DictMediGroupSpecialInfo
    {
        public long Id { get; set; }

        public short Status { get; set; }

        public short MediGroup { get; set; }

        public string MediGroupName { get; set; }

        public short RangeType { get; set; }

        public long RangeId { get; set; }

        public int MediId { get; set; }

        public string MediName { get; set; }
    }
}
