/*
 * Carries a group id, an item name, a channel number kept as text and an integer dilution; unset
 * strings stay null and numbers zero.
 */
using System;

namespace Data.Model
{
    public class GetChannelItemName
    {
        public Int32 GroupId
        {
            get;
            set;
        }

        public string ItemName
        {
            get;
            set;
        }
        public string ChannelNumber
        {
            get;
            set;
        }
        public Int32 Dilution
        {
            get;
            set;
        }
    }
}
