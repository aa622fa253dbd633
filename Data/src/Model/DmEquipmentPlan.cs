/*
 * Plain data holder for a planned task on one equipment item, with its level, type, cycle,
 * assigned user and the operator who entered it. The constructor sets ids and codes to -1 and
 * strings to empty, but it leaves CycleTime and CreateTime unset.
 */
using System;

namespace Data.Model
{
    public class DmEquipmentPlan
    {
        public DmEquipmentPlan()
        {
            Id = -1L;
            EquipmentId = -1L;
            Title = "";
            PlanStatus = -1;
            PlanLevel = -1;
            PlanType = -1;
            CycleUnit = -1;
            UserId = -1L;
            PlanContent = "";
            PlanNote = "";
            OperaId = -1L;
            OperaName = "";
            OperaDepId = -1;
            UserName = "";
        }

        public long Id { get; set; }

        public long EquipmentId { get; set; }

        public string Title { get; set; }

        public short PlanStatus { get; set; }

        public int PlanLevel { get; set; }

        public int PlanType { get; set; }

        /// <summary>
        /// Not assigned in the constructor, so it starts at DateTime.MinValue until a caller sets
        /// it.
        /// </summary>
        public DateTime CycleTime { get; set; }

        public short CycleUnit { get; set; }

        public long UserId { get; set; }

        public string UserName { get; set; }

        public string PlanContent { get; set; }

        public string PlanNote { get; set; }

        public DateTime CreateTime { get; set; }

        public long OperaId { get; set; }

        public string OperaName { get; set; }

        public int OperaDepId { get; set; }
    }
}
