/*
 * Holds a Note text for the scope given by RangeType and RangeId. The ids start at -1 and Note at
 * empty.
 */
namespace Data.Model
{
    public class DictMediNote
    {
        #region Default Constructor

        public DictMediNote()
        {
            Id = -1;
            RangeType = -1;
            RangeId = -1;
            Note = "";
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public short RangeType { get; set; }

        public long RangeId { get; set; }

        public string Note { get; set; }

        #endregion
    }
}
