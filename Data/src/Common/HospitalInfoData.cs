/*
 * Plain data holder for a patient's hospital record. It has no constructor or logic, so every
 * short and int field starts at 0 and every string at null until a caller assigns it.
 */
namespace Data.Common
{
    public class HospitalInfoData
    {
        public string IdCard { get; set; }
        public short CardType { get; set; }
        public string PatientId { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public short AgeUnit { get; set; }
        public short Age { get; set; }
        public int PatientDep { get; set; }
        public string BedNo { get; set; }
        public string IdHspOut { get; set; }
        public string PatientPhone { get; set; }
        public string Address { get; set; }

        public string PatientIdCard { get; set; }

        public short Nation { get; set; }

        public string HospitalDate { get; set; }
        public string Diagnosis { get; set; }
    }

    
}
