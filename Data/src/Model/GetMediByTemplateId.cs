/*
 * Holds the Id, Name, Order and Status of one row. All default to zero or null.
 */
namespace Data.Model
{
    public class GetMediByTemplateId
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }

        public short Status { get; set; }
    }
}
