/*
 * Links a group to a machine and department with FeeId, MethodId, machine and group names,
 * InspPrice, Type and SampleId. There is no constructor, so numbers start at 0.
 */
using System;

namespace Data.Model
{
    public class SearchMachineGroupDep
    {
        public Int32 GroupId { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 DepId { get; set; }
        public Int64 FeeId { get; set; }
        public Int32 MethodId { get; set; }
        public String MachineName { get; set; }
        public String GroupName { get; set; }
        public Decimal InspPrice { get; set; }
        public Int16 Type { get; set; }
        public Int32 SampleId { get; set; }
    }
}
