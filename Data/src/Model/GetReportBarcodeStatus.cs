/*
 * Declares five plain property classes for report barcode rows: a status record carrying document,
 * template, barcode, machine and hospital ids, a microbe status per group, and two
 * timeout-reminder records keyed by report barcode Id and machine Id. None has a constructor, so
 * numeric properties start at zero and GroupIdAll starts null.
 */
using System;

namespace Data.Model
{
    public class GetReportBarcodeStatus
    {
        public short Status { get; set; }

        public Int64 Id { get; set; }

        public Int64 MachineDocId { get; set; }
        public Int64 ConfirmDocId { get; set; }
        public int TemplateNo { get; set; }
        public Int64 BarcodeId { get; set; }
        public int MachineId { get; set; }
        public Int16 DangerSure { get; set; }
        public string GroupIdAll { get; set; }
        public int ApplyHspId { get; set; }

    }

    /// <summary>
    /// Unlike GetReportBarcodeStatus, this holds no barcode Id, so a row can be told apart only by
    /// its GroupId.
    /// </summary>
    public class GetReportBarcodeMicrobeStatus
    {
        public short MicrobeStatus { get; set; }
        public int GroupId { get; set; }
    }

    /// <summary>
    /// 确认时间超时提醒实体类
    /// </summary>
    public class ConfirmTimeOutRemid
    {
        /// <summary>
        /// 报告条码表Id
        /// </summary>
        public Int64 Id { get; set; }
        /// <summary>
        /// 仪器数据表Id
        /// </summary>
        public Int32 MachineId { get; set; }
    }

    /// <summary>
    /// 危急值超时提醒实体类
    /// </summary>
    public class ItemDangerTimeOutRemid
    {
        /// <summary>
        /// 报告条码表Id
        /// </summary>
        public Int64 Id { get; set; }
        /// <summary>
        ///  仪器数据表Id
        /// </summary>
        public Int32 MachineId { get; set; }
        /// <summary>
        /// 危急值提醒状态
        /// </summary>
        public Int16 RemindStatus { get; set; }
    }
}
