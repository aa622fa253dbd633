/*
 * One chart point: an int Count for an int ApplyDep code, with no Type split, unlike
 * GetDangerChartDataByApplyDep.
 */
namespace Data.Model
{
    public class GetChartByApplyDep
    {
        public GetChartByApplyDep()
        {
        }

        public int ApplyDep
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
