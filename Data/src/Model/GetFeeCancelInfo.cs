/*
 * Pairs an ApplyGroupId with a CreateTime; both start at their type defaults.
 */
using System;

namespace Data.Model
{
    public partial class GetFeeCancelInfo
    {
        public long ApplyGroupId { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
