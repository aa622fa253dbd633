/*
 * Holds one scope entry for an item on a machine: sample, age, bound text and type, status, sample
 * format, danger flag, description and department.
 */
using System;

namespace Data.Model
{
    public class MachineScope
    {
        /// <summary>
        /// The ids and BoundType start at -1. DepId starts as an empty string, not null, so a
        /// caller that must send null has to assign it. Status, SampleFomartId and DangerFlag start
        /// at 0, and Bound starts null.
        /// </summary>
        public MachineScope()
        {
            this.Id = -1;
            this.MachineId = -1;
            this.SampleId = -1;
            this.ItemId = -1;
            this.AgeId = -1;
            this.BoundType = -1;
            this.DepId = "";
        }
        public Int64 Id { get; set; }
        public Int64 MachineId { get; set; }
        public Int64 SampleId { get; set; }
        public Int64 ItemId { get; set; }
        public Int64 AgeId { get; set; }
        public String Bound { get; set; }
        public Int16 BoundType { get; set; }
        public Int16 Status { get; set; }
        public Int32 SampleFomartId { get; set; }
        public Int16 DangerFlag { get; set; }
        public String Description { get; set; }
        /// <summary>
        /// 切记传的时候只传选中科室整体范围特有的科室DepId为null
        /// </summary>
        public String DepId { get; set; }
    }
}
