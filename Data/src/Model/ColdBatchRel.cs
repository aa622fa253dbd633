/*
 * Link row between a batch (BatchId) and a ColdNumber string, with a Status code. The numbers
 * start at -1 and ColdNumber at empty.
 */
namespace Data.Model
{
    public class ColdBatchRel
    {
        #region Default Constructor

        public ColdBatchRel()
        {
            Id = -1;
            BatchId = -1;
            ColdNumber = "";
            Status = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public long BatchId { get; set; }

        public string ColdNumber { get; set; }

        public short Status { get; set; }

        #endregion
    }
}
