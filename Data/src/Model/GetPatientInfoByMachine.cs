/*
 * Holds the same patient fields as GetPatientInfoByInterface plus diagnosis, history, age with
 * unit and department id, all as independent settable properties.
 */
using System;

namespace Data.Model
{
    public class GetPatientInfoByMachine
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
        public string PatientIdCard { get; set; }
        public string Diagnosis { get; set; }
        public string History { get; set; }
        /// <summary>
        /// Age and AgeUnit are stored apart from BirthDate, and no code here derives one from the
        /// other, so they may disagree.
        /// </summary>
        public short Age { get; set; }
        public short AgeUnit { get; set; }
        public int PatientDep { get; set; }
    }
}
