/*
 * One record of step values for a sample, each paired with a note, plus eight step timestamps and
 * links through SendLogId, TatId and SampleShareId. The constructor fills ids, step values and
 * notes, while the timestamps are left to whoever loads the object.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatData实体类
    /// </summary>
    public class TatData
    {

        /// <summary>
        /// Sets Id, SendLogId, the eight step values, TatId, Type and SampleShareId to -1 and all
        /// eight notes to empty strings; SignTime and the eight timestamps are not set.
        /// </summary>
        public TatData()
        {
            Id = -1;
            SendLogId = -1;
            ApplyExe = -1;
            CollectSign = -1;
            SignSend = -1;
            ExeCollect = -1;
            CollectSend = -1;
            CollectTran = -1;
            MachineConfirm = -1;
            SignMachine = -1;
            TatId = -1;
            ApplyExeNote = "";
            CollectSignNote = "";
            SignSendNote = "";
            ExeCollectNote = "";
            CollectSendNote = "";
            CollectTranNote = "";
            MachineConfirmNote = "";
            SignMachineNote = "";
            Type = -1;
            SampleShareId = -1;
        }

        public  Int64  Id { get; set; }
        /// <summary>
        /// SignTime is not set by the constructor, so it starts at DateTime.MinValue.
        /// </summary>
        public  DateTime SignTime { get; set; }
        public  Int64  SendLogId { get; set; }
        /// <summary>
        /// Step names here use Collect, while TatConfig spells them Collction, so values cannot be
        /// copied between the two classes by matching property names.
        /// </summary>
        public  Int32  ApplyExe { get; set; }
        public  Int32  CollectSign { get; set; }
        public  Int32  SignSend { get; set; }
        public  Int32  ExeCollect { get; set; }
        public  Int32  CollectSend { get; set; }
        public  Int32  CollectTran { get; set; }
        public  Int32  MachineConfirm { get; set; }
        public  Int32  SignMachine { get; set; }
        public  Int64  TatId { get; set; }
        public  String  ApplyExeNote { get; set; }
        public  String  CollectSignNote { get; set; }
        public  String  SignSendNote { get; set; }
        public  String  ExeCollectNote { get; set; }
        public  String  CollectSendNote { get; set; }
        public  String  CollectTranNote { get; set; }
        public  String  MachineConfirmNote { get; set; }
        public  String  SignMachineNote { get; set; }
        public  Int16  Type { get; set; }
        public  Int64  SampleShareId { get; set; }
        /// <summary>
        /// The eight timestamps start at DateTime.MinValue because the constructor does not set
        /// them.
        /// </summary>
        public DateTime Apply { get; set; }
        public DateTime Exe { get; set; }
        public DateTime Collect { get; set; }
        public DateTime Tran { get; set; }
        public DateTime Sign { get; set; }
        public DateTime Machine { get; set; }
        public DateTime Confirm { get; set; }
        public DateTime Send { get; set; }
    }
}
