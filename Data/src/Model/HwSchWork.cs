/*
 * Holds one scheduling work type: id, name, ProfId, status, display colour and a TimeRange text.
 * The constructor sets the numbers to -1 and the strings to empty.
 */
namespace Data.Model
{
    /// <summary>
    /// 排班-排班工种
    /// </summary>
    public class HwSchWork
    {
        public HwSchWork()
        {
            Id = -1;
            Name = "";
            ProfId = -1;
            Status = -1;
            Color = "";
            TimeRange = "";
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public int ProfId { get; set; }
        public short Status { get; set; }
        public string Color { get; set; }
        public string TimeRange { get; set; }
    }
}
