/*
 * Holds one signed barcode row: patient age with unit, name, sex, diagnosis and department id,
 * opener and fee, barcode and fee ids, plus update and sign times.
 */
using System;

namespace Data.Model
{
    /// <summary>
    /// 自定义对象，用作查询
    /// </summary>
    public class SearchInspApplyGroupBySign
    {
        public string Barcode { get; set; }
        public short AgeUnit { get; set; }
        public short Age { get; set; }
        public string PatientName { get; set; }
        public string Diagnosis { get; set; }
        /// <summary>
        /// PatientDep is an int id here, while GetWarnCancelRemind holds it as a string.
        /// </summary>
        public int PatientDep { get; set; }
        public DateTime UpdateTime { get; set; }
        public short Sex { get; set; }
        public string OpenName { get; set; }
        public string OpenDep { get; set; }
        public string FeeName { get; set; }
        public long BarcodeId { get; set; }
        public long FeeId { get; set; }
        public DateTime SignTime { get; set; }
    }
}
