/*
 * Property holder whose constructor presets most numeric members to -1 and sets PaperType and
 * ChannelNumber to the empty string; GroupAlias, WbCode and PyCode stay null.
 */
using System;

namespace Data.Model
{
    public partial class MachineGroup
    {
        public MachineGroup()
        {
            Id = -1;
            MachineId = -1;
            GroupId = -1;
            MethodId = -1;
            // GroupPrice is a decimal, so this preset is -1m, a negative price until one is
            // assigned.
            GroupPrice = -1;
            GroupReportId = -1;
            GroupOrder = -1;
            Status = -1;
            Type = -1;
            MachineGroupItemId = -1;
            ItemId = -1;
            PaperType = "";
            PrintOrder = -1;
            LeftCount = -1;
            ChannelNumber = "";
            SampleId = -1;
            NoMachinePrint = -1;

        }

        public long Id { get; set; }

        public int MachineId { get; set; }

        public int GroupId { get; set; }

        public int MethodId { get; set; }

        public string GroupAlias { get; set; }

        public decimal GroupPrice { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        /// <summary>
        /// GroupReportId, Status, Type, PrintOrder, NoMachinePrint and MachinePrintCount are short,
        /// limiting them to -32768 through 32767.
        /// </summary>
        public short GroupReportId { get; set; }

        public int GroupOrder { get; set; }

        public short Status { get; set; }

        /// <summary>
        /// 自动识别新项目
        /// </summary>
        public long ItemId { get; set; }

        public long MachineGroupItemId { get; set; }

        public short Type { get; set; }

        public string PaperType { get; set; }

        public short PrintOrder { get; set; }

        public int LeftCount { get; set; }

        public string ChannelNumber { get; set; }

        public int SampleId { get; set; }

        public short NoMachinePrint { get; set; }

        /// <summary>
        /// The one numeric member the constructor skips, so a new instance has MachinePrintCount 0
        /// beside NoMachinePrint -1.
        /// </summary>
        public short MachinePrintCount { get; set; }
    }
}
