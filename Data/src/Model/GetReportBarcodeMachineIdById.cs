/*
 * Pairs a long Id with an int MachineId; both start at zero.
 */
namespace Data.Model
{
    public class GetReportBarcodeMachineIdById
    {
        public long Id { get; set; }

        public int MachineId { get; set; }
    }
}
