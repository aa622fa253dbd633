/*
 * Carries the same thirteen properties as GermReportInfo, in the same order and with the same
 * types, plus FeeInfo, GroupName, IdCard and PatientId. It has no logic, so every string is null
 * until set. Code that maps between the two types must handle the four extra properties itself.
 */
namespace Data.Model
{
    public class GetReportInfo
    {

        public short Age { get; set; }

        public short AgeUnit { get; set; }

        public short PatientType { get; set; }

        public short Sex { get; set; }

        public string PatientName { get; set; }

        public string ApplyDep { get; set; }

        public string ApplyDoc { get; set; }

        public string IdHspOut { get; set; }

        public string BedNo { get; set; }

        public string SampleName { get; set; }

        public string SampleFomartName { get; set; }

        public string Diagnosis { get; set; }

        public string Remarks { get; set; }

        public string FeeInfo { get; set; }

        public string GroupName { get; set; }

        public string IdCard { get; set; }

        public string PatientId { get; set; }
        
    }
}
