/*
 * Like InspRefuse, but without Status and with TypeName added and a long Id; the constructor
 * presets Id and Type to -1.
 */
namespace Data.Model
{
    public partial class SearchInspAllRefuse
    {
        public SearchInspAllRefuse()
        {
            Id = -1;
            Type = -1;
        }

        public long Id { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public short Type { get; set; }

        public string TypeName { get; set; }

        public string Content { get; set; }
    }
}
