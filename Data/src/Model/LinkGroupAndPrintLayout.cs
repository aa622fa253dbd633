/*
 * Property holder whose constructor presets only GroupId to -1, leaving PrintLayout at 0 and both
 * strings null.
 */
namespace Data.Model
{
    public partial class LinkGroupAndPrintLayout
    {
        public LinkGroupAndPrintLayout()
        {
            GroupId = -1;
        }

        public long GroupId { get; set; }

        public string GroupName { get; set; }

        public string LayoutType { get; set; }

        public short PrintLayout { get; set; }
    }
}
