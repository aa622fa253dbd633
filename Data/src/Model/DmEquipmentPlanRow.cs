/*
 * Plain data holder for one entry under a plan, tied to an equipment id, a plan id and a user; the
 * constructor fills every property, with -1 for numbers and empty for strings.
 */
using System;

namespace Data.Model
{
    public class DmEquipmentPlanRow
    {
        public DmEquipmentPlanRow()
        {
            Id = -1L;
            EquipmentId = -1L;
            Content = -1;
            UserId = -1L;
            PlanId = -1L;
            // Takes the local clock time at the moment the object is constructed, not a fixed
            // placeholder.
            CreationTime = DateTime.Now;
            PlanContent = "";
            PlanNote = "";
            OperaId = -1L;
            OperaName = "";
            OperaDepId = -1;
            UserName = "";
        }

        public long Id { get; set; }

        public long EquipmentId { get; set; }

        public long UserId { get; set; }

        public int Content { get; set; }

        public long PlanId { get; set; }

        public DateTime CreationTime { get; set; }

        public string UserName { get; set; }

        public string PlanContent { get; set; }

        public string PlanNote { get; set; }

        public long OperaId { get; set; }

        public string OperaName { get; set; }

        public int OperaDepId { get; set; }
    }
}
