/*
 * Property holder whose constructor presets every string member to the empty string and every
 * numeric member to -1.
 */
using System;

namespace Data.Model
{
    public partial class InspSignLog
    {

        public InspSignLog()
        {
            Id = -1;
            OperName = "";
            OperId = -1;
            Content = "";
            SignType = -1;
            RefuseType = -1;
            DepId = -1;
            BarcodeId = -1;
            SignBackFlag = -1;
            InspType = -1;
            SendName = "";
            SendId = -1;
         }

        public long Id { get; set; }

        public string OperName { get; set; }

        public long OperId { get; set; }

        /// <summary>
        /// The only member the constructor skips, so a new instance carries DateTime.MinValue here.
        /// </summary>
        public DateTime CreateTime { get; set; }

        public string Content { get; set; }

        public short SignType { get; set; }

        public long RefuseType { get; set; }

        public int DepId { get; set; }

        public long BarcodeId { get; set; }

        /// <summary>
        /// An int here, while GetLogInfoByBarcodeId declares SignBackFlag as short, so values moved
        /// there must fit -32768 to 32767.
        /// </summary>
        public int SignBackFlag { get; set; }

        public short InspType { get; set; }

        public string SendName { get; set; }

        public long SendId { get; set; }

    }
}
