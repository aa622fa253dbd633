/*
 * Describes a reminder for a barcode with operator, departments, apply group, status and type.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// WarnRemind实体类
    /// </summary>
    public class WarnRemind
    {

        /// <summary>
        /// Sets every field; OperaTime gets a fixed parsed timestamp, and all ids, status and type
        /// get -1.
        /// </summary>
        public WarnRemind()
        {
            Id = -1;
            BarcodeId = -1;
            ReportBarcodeId = -1;
            OperaTime = DateTime.Parse("2000-01-01 23:59:59.000");
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            Barcode = "";
            ApplyGroupId = -1;
            ExecuteDep = -1;
            PatientDep = -1;
            Status = -1;
            Type = -1;
        }

        public  Int64  Id { get; set; }
        public  Int64  BarcodeId { get; set; }
        public  Int64  ReportBarcodeId { get; set; }
        public  DateTime  OperaTime { get; set; }
        public  String  OperaName { get; set; }
        public  Int64  OperaId { get; set; }
        public  Int32  OperaDepId { get; set; }
        public  String  Barcode { get; set; }
        /// <summary>
        /// ApplyGroupId is Int64, unlike the string GroupId in TatSample.
        /// </summary>
        public  Int64  ApplyGroupId { get; set; }
        public  Int32  ExecuteDep { get; set; }
        public  Int32  PatientDep { get; set; }
        public  Int16  Status { get; set; }
        public  Int16  Type { get; set; }
    }
}
