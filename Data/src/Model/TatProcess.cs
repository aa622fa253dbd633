/*
 * One process record for a barcode, with fee name, status, owning department and hospital, and
 * three timestamps.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatProcess实体类
    /// </summary>
    public class TatProcess
    {

        /// <summary>
        /// ApplyId is not set here, so it starts at 0 while the other ids start at -1; ExpiredTime,
        /// ReportTime and DestroyTime start at DateTime.MinValue.
        /// </summary>
        public TatProcess()
        {
            Id = -1;
            BarcodeId = -1;
            Barcode = "";
            FeeName = "";
            Status = -1;
            DepId = -1;
            HspId = -1;
        }

        public  Int64  Id { get; set; }
        public  DateTime  ExpiredTime { get; set; }
        public  Int64  BarcodeId { get; set; }
        public  String  Barcode { get; set; }
        public  Int64  ApplyId { get; set; }
        public  String  FeeName { get; set; }
        public  Int16  Status { get; set; }
        public  Int32  DepId { get; set; }
        public  Int32  HspId { get; set; }
        public  DateTime  ReportTime { get; set; }
        public  DateTime  DestroyTime { get; set; }
    }
}
