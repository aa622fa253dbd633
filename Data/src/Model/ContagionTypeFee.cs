/*
 * Links a fee (DictFeeId) to a contagion id and SubType with a Status code. Every field starts at
 * -1.
 */
namespace Data.Model
{
    public class ContagionTypeFee
    {
        #region Default Constructor

        public ContagionTypeFee()
        {
            Id = -1;
            Status = -1;
            ContagionId = -1;
            SubType = -1;
            DictFeeId = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public short Status { get; set; }

        public int ContagionId { get; set; }

        public short SubType { get; set; }

        public long DictFeeId { get; set; }

        #endregion
    }
}
