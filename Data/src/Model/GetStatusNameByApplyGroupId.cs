/*
 * Maps a long Id to the display text of its status.
 */
namespace Data.Model
{
    public class GetStatusNameByApplyGroupId
    {
        public long Id { get; set; }
        public string StatusName { get; set; }
    }
}
