/*
 * Holds one configuration record: eight step values in a plain variant, a Fast variant and an Hsp
 * variant, plus DepositTime, Status, HspId and DoorGuide. The constructor seeds most fields with
 * -1 so a new instance differs from one whose fields were set to 0.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatConfig实体类
    /// </summary>
    public class TatConfig
    {  

        /// <summary>
        /// Sets Id, the plain and Fast step values, DepositTime, Status and HspId to -1 and Name to
        /// an empty string; the eight Hsp-suffixed values and DoorGuide are not set, so they stay 0
        /// and null.
        /// </summary>
        public TatConfig()
        {
            Id = -1;
            Name = "";
            ApplyExe = -1;
            CollctionSign = -1;
            SignSend = -1;
            ExeCollction = -1;
            CollctionSend = -1;
            CollctionTran = -1;
            DepositTime = -1;
            Status = -1;
            MachineConfirm = -1;
            SignMachine = -1;
            ApplyExeFast = -1;
            CollctionSignFast = -1;
            SignSendFast = -1;
            ExeCollctionFast = -1;
            CollctionSendFast = -1;
            CollctionTranFast = -1;
            MachineConfirmFast = -1;
            SignMachineFast = -1;
            HspId = -1;
        }

        public  Int64  Id { get; set; }
        public  String  Name { get; set; }
        public  Int32  ApplyExe { get; set; }
        public  Int32  CollctionSign { get; set; }
        public  Int32  SignSend { get; set; }
        public  Int32  ExeCollction { get; set; }
        public  Int32  CollctionSend { get; set; }
        public  Int32  CollctionTran { get; set; }
        public  Int32  DepositTime { get; set; }
        public  Int16  Status { get; set; }
        public  Int32  MachineConfirm { get; set; }
        public  Int32  SignMachine { get; set; }
        public  Int32  ApplyExeFast { get; set; }
        public  Int32  CollctionSignFast { get; set; }
        public  Int32  SignSendFast { get; set; }
        public  Int32  ExeCollctionFast { get; set; }
        public  Int32  CollctionSendFast { get; set; }
        public  Int32  CollctionTranFast { get; set; }
        public  Int32  MachineConfirmFast { get; set; }
        public  Int32  SignMachineFast { get; set; }
        public  Int32 HspId { get; set; }
        /// <summary>
        /// The Hsp-suffixed fields start at 0, not -1, unlike their plain and Fast counterparts.
        /// </summary>
        public  Int32 ApplyExeHsp { get; set; }
        public  Int32 CollctionSignHsp { get; set; }
        public  Int32 SignSendHsp { get; set; }
        public  Int32 ExeCollctionHsp { get; set; }
        public  Int32 CollctionSendHsp { get; set; }
        public  Int32 MachineConfirmHsp { get; set; }
        public  Int32 SignMachineHsp { get; set; }
        public  Int32 CollctionTranHsp { get; set; }
        /// <summary>
        /// DoorGuide is the only string apart from Name and starts as null because the constructor
        /// skips it.
        /// </summary>
        public  String DoorGuide { get; set; }
    }
}
