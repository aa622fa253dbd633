/*
 * Pairs a patient id string with a group id string; both start null.
 */
namespace Data.Model
{
    public class GetGroupPatientIdById
    {
        public string PatientId { get; set; }

        public string GroupIdAll { get; set; }
    }
}
