/*
 * One chart point: an int Count for each int ProfId, with no Type split.
 */
namespace Data.Model
{
    public class GetChartByInspPro
    {
        public GetChartByInspPro()
        {
        }

        public int ProfId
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
