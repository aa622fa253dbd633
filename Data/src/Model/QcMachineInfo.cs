/*
 * Holds a machine's int ID, name and code; the strings start null.
 */
namespace Data.Model
{
    public class QcMachineInfo 
    {
        public int MachineId { get; set; }
        public string MachineName { get; set; }
        public string MachineCode { get; set; }
    }
}
