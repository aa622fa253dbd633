/*
 * One chart point: an int Count for a given ApplyDep and short Type. The sibling
 * GetDangerChartData classes differ only in their grouping field.
 */
using System;


namespace Data.Model
{
    public class GetDangerChartDataByApplyDep
    {
        public GetDangerChartDataByApplyDep()
        {
        }

        public int ApplyDep
        {
            get;
            set;
        }

        public short Type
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
