/*
 * Plain data holder for one repair job on an equipment item: title, repair type, reason, cost, the
 * outside company and staff, status and the operator who entered it. The constructor puts -1 in
 * the ids, the codes and Cost, and empty in the strings.
 */
using System;

namespace Data.Model
{
    public class DmEquipmentService
    {
        public DmEquipmentService()
        {
            Id = -1L;
            EquipmentId = -1L;
            Title = "";
            RepairType = -1;
            UserId = -1L;
            UserName = "";
            Reason = "";
            Cost = -1;
            Content = "";
            Company = "";
            Personnel = "";
            Stataus = -1;
            OperaId = -1L;
            OperaName = "";
            OperaDepId = -1;
        }

        public long Id { get; set; }

        public long EquipmentId { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The constructor sets none of StartTime, EndTime or CreateTime, so each starts at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public short RepairType { get; set; }

        public long UserId { get; set; }

        public string UserName { get; set; }

        public string Reason { get; set; }

        public decimal Cost { get; set; }

        public string Content { get; set; }

        public string Company { get; set; }

        public string Personnel { get; set; }

        public short Stataus { get; set; }

        public long OperaId { get; set; }

        public DateTime CreateTime { get; set; }

        public string OperaName { get; set; }

        public int OperaDepId { get; set; }
    }
}
