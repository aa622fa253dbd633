/*
 * A wide sample row with no constructor, so every number starts at 0, every string at null and
 * every timestamp at DateTime.MinValue. For eight steps it carries five parallel fields each: a
 * plain value, a Fast value, an Hsp value, a Str text and a Status. The rest are the sample's
 * timestamps, patient details, department, doctor, group and profession fields.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatSampleExt实体类
    /// </summary>
    public class TatSampleExt
    {
        /// <summary>
        /// Apply through Confirm hold the eight step timestamps; none are set when the object is
        /// created.
        /// </summary>
        public DateTime Apply { get; set; }
        public DateTime Exe { get; set; }
        public DateTime Collction { get; set; }
        public DateTime Tran { get; set; }
        public DateTime Sign { get; set; }
        public String Name { get; set; }
        public DateTime Send { get; set; }
        public DateTime Machine { get; set; }
        public DateTime Confirm { get; set; }
        public Int64 BarcodeId { get; set; }
        public Int16 Sex { get; set; }
        public Int16 Age { get; set; }
        public String Diagnosis { get; set; }
        public String SampleName { get; set; }
        public Int32 SampleId { get; set; }
        public Int32 ApplyDep { get; set; }
        public String ApplyDepName { get; set; }
        public String ApplyDoc { get; set; }
        public Int64 ApplyDocId { get; set; }
        public String GroupId { get; set; }
        public String GroupName { get; set; }
        /// <summary>
        /// Step names here are spelled Collection, while TatConfig uses Collction and TatData uses
        /// Collect, so values cannot move between them by matching property names.
        /// </summary>
        public Int32 CollectionSend { get; set; }
        public Int32 CollectionSign { get; set; }
        public Int32 CollectionTran { get; set; }
        public Int32 ExeCollection { get; set; }
        public Int32 SignSend { get; set; }
        public Int32 ApplyExe { get; set; }
        public Int32 MachineConfirm { get; set; }
        public Int32 SignMachine { get; set; }
        /// <summary>
        /// The Fast values mirror the plain values step for step and are kept as separate fields.
        /// </summary>
        public Int32 ApplyExeFast { get; set; }
        public Int32 CollectionSignFast { get; set; }
        public Int32 SignSendFast { get; set; }
        public Int32 ExeCollectionFast { get; set; }
        public Int32 CollectionSendFast { get; set; }
        public Int32 CollectionTranFast { get; set; }
        public Int32 MachineConfirmFast { get; set; }
        public Int32 SignMachineFast { get; set; }
        /// <summary>
        /// The Hsp values form a third set over the same eight steps.
        /// </summary>
        public Int32 CollectionSendHsp { get; set; }
        public Int32 CollectionSignHsp { get; set; }
        public Int32 CollectionTranHsp { get; set; }
        public Int32 ExeCollectionHsp { get; set; }
        public Int32 SignSendHsp { get; set; }
        public Int32 ApplyExeHsp { get; set; }
        public Int32 MachineConfirmHsp { get; set; }
        public Int32 SignMachineHsp { get; set; }
        /// <summary>
        /// The Str fields hold text for each step and start as null.
        /// </summary>
        public String CollectionSendStr { get; set; }
        public String CollectionSignStr { get; set; }
        public String CollectionTranStr { get; set; }
        public String ExeCollectionStr { get; set; }
        public String SignSendStr { get; set; }
        public String ApplyExeStr { get; set; }
        public String MachineConfirmStr { get; set; }
        public String SignMachineStr { get; set; }
        /// <summary>
        /// The Status fields are Int32 per step and start at 0.
        /// </summary>
        public Int32 CollectionSendStatus { get; set; }
        public Int32 CollectionSignStatus { get; set; }
        public Int32 CollectionTranStatus { get; set; }
        public Int32 ExeCollectionStatus { get; set; }
        public Int32 SignSendStatus { get; set; }
        public Int32 ApplyExeStatus { get; set; }
        public Int32 MachineConfirmStatus { get; set; }
        public Int32 SignMachineStatus { get; set; }
        /// <summary>
        /// FastFlag is Int16, while the per-step values above are Int32.
        /// </summary>
        public Int16 FastFlag { get; set; }
        public Int64 ShareId { get; set; }
        public String ProfName { get; set; }
        public Int32 Prof { get; set; }
        public Int16 PatientType { get; set; }
    }
}
