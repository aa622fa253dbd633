/*
 * Logs one barcode note with the operator, department, hospital, barcode text and id and a content
 * string, plus whether it was read, by whom and when.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
using System;
namespace Data.Model
{
    public class InspSignBarcodeLog
    {
        /// <summary>
        /// CreateTime and ReadTime are not assigned, so they stay at DateTime.MinValue. FlagRead
        /// and ReadId start at -1 and ReadName starts empty, so a new entry names no reader.
        /// </summary>
        public InspSignBarcodeLog()
        {
            Id = -1;
            OperName = "";
            OperId = -1;
            DepId = -1;
            Barcode = "";
            HspId = -1;
            Content = "";
            BarcodeId = -1;
            FlagRead = -1;
            ReadId = -1;
            ReadName = "";
        }
        public long Id { get; set; }
        public string OperName { get; set; }
        public long OperId { get; set; }
        public DateTime CreateTime { get; set; }
        public int DepId { get; set; }
        public string Barcode { get; set; }
        public int HspId { get; set; }
        public string Content { get; set; }
        public long BarcodeId { get; set; }
        /// <summary>
        /// 重点条码阅读标记
        /// </summary>
        public short FlagRead { get; set; }
        /// <summary>
        /// 阅读人Id
        /// </summary>
        public long ReadId { get; set; }
        /// <summary>
        /// 阅读人
        /// </summary>
        public string ReadName { get; set; }
        /// <summary>
        /// 阅读时间
        /// </summary>
        public DateTime ReadTime { get; set; }
    }
}
