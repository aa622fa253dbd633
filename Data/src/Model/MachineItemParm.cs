/*
 * Parameter pair holding a machine id and a group id.
 */
using System;

namespace Data.Model
{
    public class MachineItemParm
    {
        public  Int32 MachineId { get; set; }
        public  Int64 GroupId { get; set; }
    }
}
