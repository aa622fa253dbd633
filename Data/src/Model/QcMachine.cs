/*
 * Holds a machine ID and a status, both starting at -1.
 */
using System;
namespace Data.Model
{
    public class QcMachine :Object
    {
        public QcMachine()
        {
            MachineId=-1;
            Status=-1;
        }
        public Int32 MachineId { get; set; }
        public Int16 Status { get; set; }
    }
}
