/*
 * Holds a machine name and template number with the barcode, patient name, PatientDep as a string,
 * IdHspOut and ApplyGroupId.
 */
using System;

namespace Data.Model
{
    public class GetWarnCancelRemind
    {
        public string MachineName { get; set; }
        public Int32 TemplateNumber { get; set; }
        public string Barcode { get; set; }
        public string PatientName { get; set; }
        public string PatientDep { get; set; }
        public string IdHspOut { get; set; }
        public long ApplyGroupId { get; set; }
    }
}
