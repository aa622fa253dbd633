/*
 * Holds a sample name and a barcode with its id, plus a batch number as Int32 and the batch's long
 * id.
 */
using System;

namespace Data.Model
{
    public class ReceivingNote
    {
        //样本名称
        public string Sname { get; set; }

        //条码
        public string Barcode { get; set; }

        //条码Id
        public long BarcodeId { get; set; }
        //批次号
        public Int32 Batch { get; set; }

        //批次号Id
        public long BatchId { get; set; }
    }
}
