/*
 * Declares three plain result holders without constructors. MachineGroupSearchResult and
 * MachineGroupItemSearchResult declare the same sixteen members with the same types.
 * SearchMachineGroupByMachineId carries a seven-member subset of those members.
 */
namespace Data.Model
{
    public partial class MachineGroupSearchResult
    {
        /// <summary>
        /// With no constructor, Id, MachineId and the other numbers start at 0, unlike
        /// MachineGroup's -1 presets.
        /// </summary>
        public long Id { get; set; }

        public int MachineId { get; set; }

        /// <summary>
        /// GroupId is long here, while MachineGroup declares it as int, so values copied into
        /// MachineGroup must fit the int range.
        /// </summary>
        public long GroupId { get; set; }

        public int MethodId { get; set; }

        public string GroupAlias { get; set; }

        public decimal GroupPrice { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public short GroupReportId { get; set; }

        public int GroupOrder { get; set; }

        public string ResportName { get; set; }

        public string MachineName { get; set; }

        public string GroupName { get; set; }

        public string MethodName { get; set; }

        /// <summary>
        /// Status is an int here but a short in MachineGroup.
        /// </summary>
        public int Status { get; set; }

        public short Type { get; set; }
    }


    public partial class SearchMachineGroupByMachineId
    {
        /// <summary>
        /// This holder keeps only identifiers, names, codes and MethodId, with no price, order or
        /// status.
        /// </summary>
        public long Id { get; set; }

        public long GroupId { get; set; }

        public string GroupName { get; set; }

        public string GroupAlias { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public int MethodId { get; set; }
    }


    public partial class MachineGroupItemSearchResult
    {
        public long Id { get; set; }

        public int MachineId { get; set; }

        public long GroupId { get; set; }

        public int MethodId { get; set; }

        public string GroupAlias { get; set; }

        public decimal GroupPrice { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public short GroupReportId { get; set; }

        public int GroupOrder { get; set; }

        public string ResportName { get; set; }

        public string MachineName { get; set; }

        public string GroupName { get; set; }

        public string MethodName { get; set; }

        public int Status { get; set; }

        public short Type { get; set; }
    }
}
