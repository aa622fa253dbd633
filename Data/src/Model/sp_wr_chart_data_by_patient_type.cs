/*
 * One chart point: an int Count for an int PatientType code, with no other grouping.
 */
namespace Data.Model
{
    public class GetChartByPatientType
    {
        public GetChartByPatientType()
        {
        }

        public int PatientType
        {
            get;
            set;
        }

        public int Count
        {
            get;
            set;
        }
    }
}
