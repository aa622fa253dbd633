/*
 * Describes one box laid out in Rows and Columns, with a BarcodeTag and TagId, a Status, a Note,
 * and HspId, DepId, RoomId and IceId.
 */
namespace Data.Model
{
    public class TatBox
    {
        /// <summary>
        /// Every property is initialized, numbers to -1 and strings to empty, so Rows and Columns
        /// read -1 until set. GetTatBoxALLInfo, which has no constructor, leaves them at 0 instead.
        /// </summary>
        public TatBox()
        {
            Id = -1;
            Name = "";
            Rows = -1;
            Columns = -1;
            BarcodeTag = "";
            TagId = -1;
            Status = -1;
            Note = "";
            HspId = -1;
            DepId = -1;
            RoomId = -1;
            IceId = -1;
        }

        public long Id { get; set; }

        public string Name { get; set; }

        public short Rows { get; set; }

        public short Columns { get; set; }

        public string BarcodeTag { get; set; }

        public long TagId { get; set; }

        public short Status { get; set; }

        public string Note { get; set; }

        public int HspId { get; set; }

        public int DepId { get; set; }

        public long RoomId { get; set; }

        public long IceId { get; set; }
    }
}
