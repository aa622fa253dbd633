/*
 * Extends the four ScienceApplyItem fields with the item's Name, EngName, WbCode, PyCode, Unit,
 * ItemType and ScopeType. It has no constructor, so numbers start at 0 and strings at null.
 */
namespace Data.Model
{
    public class ScienceApplyItemView
    {

        public long Id { get; set; }

        public long ApplyId { get; set; }

        public long ItemId { get; set; }

        public short Status { get; set; }

        public string Name { get; set; }

        public string EngName { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public string Unit { get; set; }

        public short ItemType { get; set; }

        public short ScopeType { get; set; }
    }
}
