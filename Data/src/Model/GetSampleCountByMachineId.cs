/*
 * Holds an Int32 sample count per MachineId, with Date stored as a string.
 */
using System;

namespace Data.Model
{
    public class GetSampleCountByMachineId
    {
        public Int32 SampleCount { get; set; }

        public Int32 MachineId { get; set; }

        public string Date { get; set; }
    }
}
