/*
 * Wide row describing a group as set up on a machine: ids, method, names, report and print
 * settings, price, codes, channel number and sample. There is no constructor, so numeric fields
 * start at 0 and strings at null.
 */
using System;

namespace Data.Model
{
    public class MachineGroupListId
    {
        public Int64 Id { get; set; }
        public Int64 GroupId { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 MethodId { get; set; }
        public String GroupName { get; set; }
        public String MethodName { get; set; }
        /// <summary>
        /// GroupReportId is Int16, the same width as the short GroupReportId in MachineGroupItem,
        /// so it copies across without a cast.
        /// </summary>
        public Int16 GroupReportId { get; set; }
        public Int32 GroupOrder { get; set; }
        public String GroupAlias { get; set; }
        public Decimal GroupPrice { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
        public Int16 Type { get; set; }
        public String PaperType { get; set; }
        public Int16 PrintOrder { get; set; }
        public Int32 LeftCount { get; set; }
        public String ChannelNumber { get; set; }
        public Int32 SampleId { get; set; }
        public Int16 NoMachinePrint { get; set; }
        public Int16 MachinePrintCount { get; set; }
    }
}
