/*
 * Describes a monitored area with its HspId, DepId, name, note, status, and principal name and id.
 */
using System;

namespace Data.Model
{
    /// <summary>
    /// 监控区域
    /// </summary>
    public class MonitorArea
    {
        /// <summary>
        /// The ids and Status start at -1, and the strings start empty. A Status of -1 is neither 1
        /// nor 2, so a new area is in neither state until Status is set.
        /// </summary>
        public MonitorArea()
        {
            Id = -1;
            HspId = -1;
            DepId = -1;
            Name = "";
            Note = "";
            Status = -1;
            Principal = "";
            PrincipalId = -1;
        }

        public Int64 Id { get; set; }
        public Int32 HspId { get; set; }
        public Int32 DepId { get; set; }
        public String Name { get; set; }
        public String Note { get; set; }
        /// <summary>
        /// 1启用2禁用
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 区域负责人
        /// </summary>
        public String Principal { get; set; }
        /// <summary>
        /// 监控区域负责人
        /// </summary>
        public Int64 PrincipalId { get; set; }
    }
}
