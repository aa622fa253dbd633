/*
 * Plain data holder for one recorded action on an equipment item, linked to a plan id and a user;
 * the constructor puts -1 in the ids and empty in the strings.
 */
using System;

namespace Data.Model
{
    public class DmEquipmentRecord
    {
        public DmEquipmentRecord()
        {
            Id = -1L;
            EquipmentId = -1L;
            Content = "";
            PlanId = -1L;
            UserId = -1L;
            Note = "";
            UserName = "";
            OperaDepId = -1;
            OperaName = "";
            OperaId = -1L;
        }

        public long Id { get; set; }

        public long EquipmentId { get; set; }

        public string Content { get; set; }

        public long PlanId { get; set; }

        /// <summary>
        /// Not set in the constructor, so it starts at DateTime.MinValue.
        /// </summary>
        public DateTime CreationTime { get; set; }

        public long UserId { get; set; }

        public string Note { get; set; }

        public string UserName { get; set; }

        public int OperaDepId { get; set; }

        public string OperaName { get; set; }

        public long OperaId { get; set; }
    }
}
