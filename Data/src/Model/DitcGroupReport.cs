/*
 * Same shape as DictGroupReport except that Id is a short, which caps it at 32767; the constructor
 * puts -1 in Id, PrintLayout and Status.
 */
namespace Data.Model
{
    public class DitcGroupReport
    {
        public DitcGroupReport()
        {
            Id = -1;
            PrintLayout = -1;
            Status = -1;
        }

        public short Id { get; set; }

        public string Name { get; set; }

        public short PrintLayout { get; set; }

        public string FileName { get; set; }

        public short Status { get; set; }
    }
}
