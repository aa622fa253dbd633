/*
 * DictMediTypeSpecial links one medicine id to a MediType within the scope given by RangeType and
 * RangeId, with a Status code. DictMediTypeSpecialInfo repeats those fields and adds the type and
 * medicine names. Only the entity has a constructor setting -1; the Info row starts at 0 and null.
 */
namespace Data.Model
{
    public class DictMediTypeSpecial
    {
        #region Default Constructor

        public DictMediTypeSpecial()
        {
            Id = -1;
            Status = -1;
            MediType = -1;
            RangeType = -1;
            RangeId = -1;
            MediId = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public short Status { get; set; }

        public short MediType { get; set; }

        public short RangeType { get; set; }

        public long RangeId { get; set; }

        public int MediId { get; set; }

        #endregion
    }

    public class DictMediTypeSpecialInfo
    {
        public long Id { get; set; }

        public short Status { get; set; }

        public short MediType { get; set; }

        public string MediTypeName { get; set; }

        public short RangeType { get; set; }

        public long RangeId { get; set; }

        public int MediId { get; set; }

        public string MediName { get; set; }
    }
}
