/*
 * Holds patient identity and demographics: name, coded sex, IdCard, birth date, age with its unit,
 * card type, department, bed and IdHspOut.
 */
using System;

namespace Data.Model
{
    public class GetPatientInfo
    {
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string IdCard { get; set; }

        public DateTime BirthDate { get; set; }
        /// <summary>
        /// Age and AgeUnit are separate shorts, and this class does not combine them or derive them
        /// from BirthDate.
        /// </summary>
        public short Age { get; set; }
        public short AgeUnit { get; set; }
        public string PatientId { get; set; }
        public short CardType { get; set; }
        public int PatientDep { get; set; }
        public string BedNo { get; set; }
        public string IdHspOut { get; set; }
    }
}
