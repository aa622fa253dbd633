/*
 * Shapes one log search row with action, menu and department names as text where LogSystem keeps
 * ids; Int64 Id is the same type as LogSystem.Id.
 */
using System;

namespace Data.Model
{
    public class SearchLogSystemByContentV2
    {
        public Int64 Id { get; set; }
        public DateTime OperTime { get; set; }
        public string RelationId { get; set; }
        public string Ip { get; set; }
        public string OperName { get; set; }
        public string DepName { get; set; }
        public string ActionName { get; set; }
        public string MenuName { get; set; }

    }
}
