/*
 * Holds one machine row, keyed by a long Id, with a separate int MachineId, a template number and
 * its last template update time.
 */
using System;

namespace Data.Model
{
    public class GetMachineInfoById
    {
        public long Id { get; set; }

        public string MachineName { get; set; }

        public int MachineId { get; set; }

        public int TemplateNumber { get; set; }

        public DateTime TemplateUpdateTime { get; set; }
    }
}
