/*
 * Plain data holder with a name, print layout, file name and status; the constructor puts -1 in
 * Id, PrintLayout and Status and leaves both strings null.
 */
namespace Data.Model
{
    public class DictGroupReport
    {
        public DictGroupReport()
        {
            Id = -1L;
            PrintLayout = -1;
            Status = -1;
        }

        public long Id { get; set; }

        public string Name { get; set; }

        public short PrintLayout { get; set; }

        public string FileName { get; set; }

        public short Status { get; set; }
    }
}
