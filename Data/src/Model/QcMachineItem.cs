/*
 * Configuration of one item on a machine: a name, a status, formula text, a channel number string,
 * a type and an extract number.
 */
using System;
namespace Data.Model
{
    public class QcMachineItem :Object
    {
        /// <summary>
        /// Every number starts at -1 and every string starts empty, so all members are set; ItemId
        /// is Int64 here, so copying it into a model with an Int32 ItemId needs an explicit cast.
        /// </summary>
        public QcMachineItem()
        {
            Id=-1;
            MachineId=-1;
            ItemId=-1;
            Name="";
            Status=-1;
            Formula="";
            ChannelNumber="";
            Type=-1;
            ExtractNumber=-1;
        }

        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int64 ItemId { get; set; }
        public String Name { get; set; }
        public Int16 Status { get; set; }
        public String Formula { get; set; }
        public String ChannelNumber { get; set; }
        public Int16 Type { get; set; }
        public Int16 ExtractNumber { get; set; }
    }
}
