/*
 * Stores the Values text for one item on a machine, with its WbCode and PyCode.
 */
using System;

namespace Data.Model
{
    public class MachineItemValues
    {
        /// <summary>
        /// The ids start at -1 and both code strings start empty. Values stays null until set.
        /// </summary>
        public MachineItemValues()
        {
            this.Id = -1;
            this.MachineId = -1;
            this.ItemId = -1;
            this.WbCode = "";
            this.PyCode = "";

        }

        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 ItemId { get; set; }
        public String Values { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
    }
}
