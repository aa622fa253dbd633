/*
 * Mirrors all twelve TatBox properties and adds IceboxName, so one object can hold a box together
 * with that name. It has no constructor, so ids start at 0 and strings at null instead of TatBox's
 * -1 and empty.
 */
namespace Data.Model
{
    public class GetTatBoxALLInfo
    {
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

        public string IceboxName { get; set; }
    }
}
