/*
 * Patient record holder whose constructor sets Sex, PatientType and DiagnosisId to -1. All other
 * fields keep the language defaults.
 */
using System;

namespace Data.Common
{
    public class PatientData
    {
        public PatientData()
        {
            Sex = -1;
            PatientType = -1;
            DiagnosisId = -1;
        }
        public string PatientPhone { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string IdCard { get; set; }
        public string Diagnosis { get; set; }
        public string History { get; set; }
        public string Remarks { get; set; }
        public int DepId { get; set; }
        public string IdHspOut { get; set; }
        public short PatientType { get; set; }
        public string BedNo { get; set; }
        /// <summary>
        /// BirthDate is a DateTime value, so if it is never set it holds DateTime.MinValue rather
        /// than null, unlike the string BirthDate in InspInfoData.
        /// </summary>
        public DateTime BirthDate { get; set; }
        public short Age { get; set; }
        public short AgeUnit { get; set; }
        public string PatientId { get; set; }
        public short CardType { get; set; }
        public string PatientIdCard { get; set; }
        public int DiagnosisId { get; set; }
    }
}
