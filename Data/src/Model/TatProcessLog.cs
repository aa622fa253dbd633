/*
 * One log entry for a process, naming the barcode, process, operator and operation type.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatProcessLog实体类
    /// </summary>
    public class TatProcessLog
    {

        /// <summary>
        /// Sets every field except OperTime, which starts at DateTime.MinValue.
        /// </summary>
        public TatProcessLog()
        {
            Id = -1;
            BarcodeId = -1;
            TatProcessId = -1;
            OperNote = "";
            OperName = "";
            OperId = -1;
            Type = -1;
        }

        public  Int64  Id { get; set; }
        public  Int64  BarcodeId { get; set; }
        public  Int64  TatProcessId { get; set; }
        public  String  OperNote { get; set; }
        public  DateTime  OperTime { get; set; }
        public  String  OperName { get; set; }
        public  Int64  OperId { get; set; }
        public  Int16  Type { get; set; }
    }
}
