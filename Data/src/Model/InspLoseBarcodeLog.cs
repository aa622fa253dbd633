/*
 * Logs one barcode entry with the operator, department, hospital, barcode text and id, and a
 * creation time.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
using System;
namespace Data.Model
{
    public class InspLoseBarcodeLog
    {
        public InspLoseBarcodeLog()
        {
            Id = -1;
            OperName = "";
            OperId = -1;
            // CreateTime starts at a fixed timestamp parsed from text, unlike CreateTime in
            // InspSignBarcodeLog, which stays at DateTime.MinValue.
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
            DepId = -1;
            Barcode = "";
            HspId = -1;
            BarcodeId = -1;
        }
        public long Id { get; set; }
        public string OperName { get; set; }
        public long OperId { get; set; }
        public DateTime CreateTime { get; set; }
        public int DepId { get; set; }
        public string Barcode { get; set; }
        public int HspId { get; set; }
        public long BarcodeId { get; set; }

    }
}
