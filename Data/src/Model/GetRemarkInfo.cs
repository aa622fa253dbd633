/*
 * Holds a short Status with three free-text strings: Surface, Report and Skill.
 */
namespace Data.Model
{
    public class GetRemarkInfo
    {
        public short Status { get; set; }

        public string Surface { get; set; }

        public string Report { get; set; }

        public string Skill { get; set; }
    }
}
