/*
 * Pairs a group id and alias with its channel number text.
 */
using System;

namespace Data.Model
{
    public class GetMachineGroupChannel
    {
        public Int32 GroupId { get; set; }
        public String GroupAlias { get; set; }
        public String ChannelNumber { get; set; }
    }
}
