/*
 * Property holder whose constructor presets every numeric member to -1 and every string member to
 * the empty string. Only the three DateTime members, RepTime, ReceiverTime and CreateTime, begin
 * at their type default, DateTime.MinValue.
 */
using System;

namespace Data.Model
{
    public partial class InspPhoneLog
    {
        public InspPhoneLog()
        {
            Id = -1;
            RelId = -1;
            ReporterName = "";
            ReporterId = -1;
            Receiver = "";
            ReceiverId = -1;
            ReceiverDepId = -1;
            ReceiverTel = "";
            Mxinfo = "";
            Status = -1;
            Type = -1;
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            ResultStatus = -1;
            RelDetail = "";
            ReporterDepId = -1;
        }

        public long Id { get; set; }

        /// <summary>
        /// 关联ID
        /// </summary>
        public long RelId { get; set; }

        public string ReporterName { get; set; }

        public long ReporterId { get; set; }

        /// <summary>
        /// Declared long, while ReceiverDepId and OperaDepId are int, so values copied between them
        /// must fit the int range.
        /// </summary>
        public long ReporterDepId { get; set; }

        public DateTime RepTime { get; set; }

        public string Receiver { get; set; }

        public long ReceiverId { get; set; }

        public int ReceiverDepId { get; set; }

        public string ReceiverTel { get; set; }

        public DateTime ReceiverTime { get; set; }

        public string Mxinfo { get; set; }

        /// <summary>
        /// Status and Type are short, so their -1 preset and any assigned code must lie within
        /// -32768 to 32767.
        /// </summary>
        public short Status { get; set; }

        public short Type { get; set; }

        /// <summary>
        /// 操作者
        /// </summary>
        public string OperaName { get; set; }

        public long OperaId { get; set; }

        public int OperaDepId { get; set; }

        public DateTime CreateTime { get; set; }

        public int ResultStatus { get; set; }

        public string RelDetail { get; set; }
    }
}
