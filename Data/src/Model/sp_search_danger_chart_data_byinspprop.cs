/*
 * One chart point: an int Count for an InspPro code and a short Type, in the same shape as the
 * other GetDangerChartData classes.
 */
using System;


namespace Data.Model
{
    public class GetDangerChartDataByInspPro
    {
        public GetDangerChartDataByInspPro()
        {
        }

        public int InspPro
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
