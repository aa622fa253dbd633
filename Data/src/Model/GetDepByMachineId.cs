/*
 * Pairs a DepId with a MachineId. Both default to zero.
 */
namespace Data.Model {
    public class GetDepByMachineId {
        public int DepId { get; set; }
        public int MachineId { get; set; }
    }
}
