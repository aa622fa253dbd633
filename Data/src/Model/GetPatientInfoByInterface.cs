/*
 * Holds a patient record with contact phone, card type and birth date, along with name, sex,
 * IdCard, IdHspOut, type, bed and PatientId.
 */
using System;

namespace Data.Model
{
    public class GetPatientInfoByInterface
    {
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string IdCard { get; set; }

        public string IdHspOut { get; set; }
        public short PatientType { get; set; }
        public string BedNo { get; set; }
        public string PatientPhone { get; set; }
        public short CardType { get; set; }
        public DateTime BirthDate { get; set; }
        public string PatientId { get; set; }
        /// <summary>
        /// PatientIdCard is a separate string from IdCard, and nothing here keeps the two in step.
        /// </summary>
        public string PatientIdCard { get; set; }
    }
}
