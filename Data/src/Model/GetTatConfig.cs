/*
 * Holds configured values for one HspId and ShareId, with three steps each given in a plain, a
 * Fast-suffixed and an Hsp-suffixed variant. With no constructor, every unset value is 0.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// GetTatConfig实体类
    /// </summary>
    public class GetTatConfig
    {

        public Int32 HspId { get; set; }
        public Int64 ShareId { get; set; }
        public Int32 CollctionSign { get; set; }
        public Int32 MachineConfirm { get; set; }
        public Int32 SignMachine { get; set; }
        public Int32 CollctionSignFast { get; set; }
        public Int32 MachineConfirmFast { get; set; }
        public Int32 SignMachineFast { get; set; }
        public Int32 CollctionSignHsp { get; set; }
        public Int32 MachineConfirmHsp { get; set; }
        public Int32 SignMachineHsp { get; set; }
    }
}
