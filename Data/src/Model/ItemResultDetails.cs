/*
 * Plain holder with no constructor: GroupId and ItemId start at 0, OperaTime starts at
 * DateTime.MinValue, and the nine string members start at null.
 */
using System;

namespace Data.Model
{
    public partial class ItemResultDetails
    {
        public string Result { get; set; }

        public string MachineGroupName { get; set; }

        public int GroupId { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Text here, whereas InspPhoneLog keeps its ResultStatus as an int.
        /// </summary>
        public string ResultStatus { get; set; }

        public string Bound { get; set; }

        public string MachineItemUnit { get; set; }

        public string MachineItemName { get; set; }

        public string MachineItemEname { get; set; }

        public string Type { get; set; }

        public DateTime OperaTime { get; set; }

        public int ItemId { get; set; }
    }
}
