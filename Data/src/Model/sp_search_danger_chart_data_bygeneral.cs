/*
 * One chart point: an int Count for a ReportId and a short Type. Unlike its siblings, the grouping
 * key here is a 64-bit long.
 */
using System;


namespace Data.Model
{
    public class GetDangerChartDataByGeneral
    {
        public GetDangerChartDataByGeneral()
        {
        }

        public long ReportId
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
