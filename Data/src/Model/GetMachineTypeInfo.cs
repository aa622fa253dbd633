/*
 * Plain data holder pairing a machine id with its type and validity.
 */
namespace Data.Model
{
    public class GetMachineTypeInfo
    {
        public int Validity { get; set; }

        public int MachineId { get; set; }

        public int MachineType { get; set; }      
    }
}
