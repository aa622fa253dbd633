/*
 * Holds a report's long Id, its machine and template numbers, the patient name, id and ID card,
 * and a short Status.
 */
namespace Data.Model
{
    public class GetScienceReportInfo
    {
        public long Id { get; set; }

        public int MachineId { get; set; }

        public int TemplateNumber { get; set; }

        public string PatientName { get; set; }
        
        public string PatientId { get; set; }
        
        public string PatientIdCard { get; set; }
        
        public short Status { get; set; }
    }
}
