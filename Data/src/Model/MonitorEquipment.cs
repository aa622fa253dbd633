/*
 * Describes one monitoring equipment entry: its area, department, number text, name, note and
 * status.
 */
using System;

namespace Data.Model
{
    public class MonitorEquipment
    {
        /// <summary>
        /// The ids and Status start at -1, and the strings start empty. Number is text, so a value
        /// such as 007 keeps its leading zeros.
        /// </summary>
        public MonitorEquipment()
        {
           Id = -1;
           HspId = -1;
           AreaId = -1;
           DepId = -1;
           Number = "";
           Name = "";
           Note = "";
           Status = -1;
        }

        public Int64 Id { get; set; }
        public Int32 HspId { get; set; }
        public Int64 AreaId { get; set; }
        public Int32 DepId { get; set; }
        public String Number { get; set; }
        public String Name { get; set; }
        public String Note { get; set; }
        /// <summary>
        /// 1启用2禁用
        /// </summary>
        public Int16 Status { get; set; }
    }
}
