/*
 * Group dictionary row with the group id, group name, and WbCode and PyCode strings.
 */
using System;

namespace Data.Model
{
    public class MachineGroupDict
    {
        public Int32 GroupId { get; set; }
        public String GroupName { get; set; }
        public string WbCode { get; set; }
        public string PyCode { get; set; }
    }
}
