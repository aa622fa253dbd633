/*
 * Groups the identifying fields of one patient record (IdHspOut, BedNo, IdCard, PatientId and
 * ApplyHspId) with PatientType and name. It has no logic.
 */
namespace Data.Model
{
    public class GetPatientKeyById
    {
        public string IdHspOut { get; set; }

        public string BedNo { get; set; }

        public short PatientType { get; set; }

        public string IdCard { get; set; }

        public string PatientId { get; set; }

        public int ApplyHspId { get; set; }

        public string PatientName { get; set; }
    }
}
