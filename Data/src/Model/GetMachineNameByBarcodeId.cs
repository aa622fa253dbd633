/*
 * Links an Int64 barcode id to a machine name, with TemplateTime as text and an integer
 * TemplateNumber.
 */
using System;

namespace Data.Model
{
    public class GetMachineNameByBarcodeId
    {
        public string MachineName { get; set; }
        public Int64 BarcodeId{ get; set; }
        public string TemplateTime { get; set; }
        public int TemplateNumber { get; set; }
    }
}
