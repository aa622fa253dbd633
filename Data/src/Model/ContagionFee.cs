/*
 * Link row tying one fee id to one contagion id with a Status code. All four fields start at -1.
 */
namespace Data.Model
{
    public class ContagionFee
    {
        #region Default Constructor

        public ContagionFee()
        {
            Id = -1;
            Status = -1;
            ContagionId = -1;
            FeeId = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public short Status { get; set; }

        public int ContagionId { get; set; }

        public long FeeId { get; set; }

        #endregion
    }
}
