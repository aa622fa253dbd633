/*
 * Groups the patient, sample and apply details attached to one barcode into a settable record with
 * no behavior.
 */
using System;

namespace Data.Model
{
    public class ApplyPatientInfo
    {
        /// <summary>
        /// The constructor sets nothing, so every string starts null, the numbers zero, and
        /// ApplyTime DateTime.MinValue.
        /// </summary>
        public ApplyPatientInfo()
        {
            

        }
        public string Barcode { get; set; }

        public long BarcodeId { get; set; }
        public string PatientName { get; set; }

        /// <summary>
        /// Sex and Age are strings here, and PatientType an int, while several other records hold
        /// these as short codes, so any conversion happens outside this class.
        /// </summary>
        public string Sex { get; set; }

        public string BedNo { get; set; }

        public int SampleId { get; set; }

        public string SampleName { get; set; }

        public string Remarks { get; set; }
        public string Age { get; set; }
        public int PatientType { get; set; }
        public string Diagnosis { get; set; }
        public string ApplyName { get; set; }
        public string DepName { get; set; }
        public string IdHspOut { get; set; }
        public DateTime ApplyTime { get; set; }
        public string IdCard { get; set; }

    }
}
