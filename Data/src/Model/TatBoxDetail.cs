/*
 * Ties a ProcessId to a position in a box, given by BoxId, RowNumber and ColumnNumber. The
 * constructor sets all five properties to -1.
 */
namespace Data.Model
{
    public class TatBoxDetail
    {
        public TatBoxDetail()
        {
            Id = -1;
            BoxId = -1;
            RowNumber = -1;
            ColumnNumber = -1;
            ProcessId = -1;
        }
        public long Id { get; set; }

        public long BoxId { get; set; }

        public short RowNumber { get; set; }

        public short ColumnNumber { get; set; }

        public long ProcessId { get; set; }
    }
}
