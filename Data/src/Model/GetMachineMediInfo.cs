/*
 * Has the fields of MachineMedi plus MediName, but not MachineMedi's constructor, so values start
 * at 0 or null rather than -1 or an empty string.
 */
using System;

namespace Data.Model
{
    public class GetMachineMediInfo
    {
        public Int64 Id { get;set; }
        public Int32 MachineId { get; set; }
        public Int32 MediId { get; set; }
        public Int16 Status { get; set; }
        public String ChannelNumber { get; set; }
        public Int32 Order { get; set; }
        public String MediName { get; set; }
    }
}
