/*
 * Property holder whose constructor presets Id, Type and Status to -1; WbCode, PyCode and Content
 * stay null until assigned.
 */
namespace Data.Model
{
    public partial class InspRefuse
    {
        public InspRefuse()
        {
            Id = -1;
            Type = -1;
            Status = -1;
        }

        public int Id { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public short Type { get; set; }

        public short Status { get; set; }

        public string Content { get; set; }
    }
}
