/*
 * One chart point: an int Count for a SampleId and a short Type. SampleId is an int, like every
 * sibling key except ReportId.
 */
using System;


namespace Data.Model
{
    public class GetDangerChartDataBySampleType
    {
        public GetDangerChartDataBySampleType()
        {
        }

        public int SampleId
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
