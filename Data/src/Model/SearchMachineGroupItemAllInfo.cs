/*
 * Holds two result rows. SearchMachineGroupItemAllInfo joins a machine, group and item with
 * aliases, English name, unit, description, expression, codes, and scope, default and dilution
 * settings. SerachMachineGroupReportAndPrintLayout pairs a GroupReportId with a PrintLayout.
 */
using System;

namespace Data.Model
{
    public class SearchMachineGroupItemAllInfo
    {
        public Int32 MachineId { get; set; }
        public Int32 GroupId { get; set; }
        public Int32 ItemId { get; set; }
        /// <summary>
        /// 组合缩写
        /// </summary>
        public String GroupAlias { get; set; }
        /// <summary>
        /// 项目缩写
        /// </summary>
        public String ItemAlias { get; set; }
        public String ItemEngName { get; set; }
        public String ItemUnit { get; set; }
        public String Description { get; set; }
        public String Expression { get; set; }
        public String GroupPy { get; set; }
        public String GroupWb { get; set; }
        /// <summary>
        /// ScopeType and Dilution are Int16 here, while MachineItem holds them as Int32, so copying
        /// from MachineItem needs explicit casts. UseFlag starts at 0, which is neither of its two
        /// listed values.
        /// </summary>
        public Int16 ScopeType { get; set; }
        public String Default { get; set; }
        public Int16 DefaultType { get; set; }
        public Int16 Dilution { get; set; }
        /// <summary>
        /// 1 带过来 2 从组合表拿
        /// </summary>
        public Int16 UseFlag { get; set; }
        public String ItemPy { get; set; }
        public String ItemWb { get; set; }
    }

    public class SerachMachineGroupReportAndPrintLayout
    {
        public Int16 GroupReportId { get; set; }
        public Int16 PrintLayout { get; set; }
    }
}
