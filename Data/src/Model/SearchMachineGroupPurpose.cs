/*
 * Row linking a purpose to a group and machine, with alias, purpose text, sample, codes, type,
 * default results text and an AutoPrint flag. There is no constructor, so numbers start at 0.
 */
using System;

namespace Data.Model
{
    public class SearchMachineGroupPurpose
    {
        public Int32 PurposeId { get; set; }
        public Int32 GroupId { get; set; }
        public Int32 MachineId { get; set; }
        public String GroupAlias { get; set; }
        public String Purpose { get; set; }
        public Int32 SampleId { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
        public Int16 Type { get; set; }
        public String DefaultResults { get; set; }
        public Int16 AutoPrint { get; set; }
    }
}
