/*
 * Totals an int Sum for each Type and Sample code, with each code paired with its TypeName or
 * SampleName. It is SearchSampleFailedBySampleType without SubType and SubTypeName.
 */
using System;


namespace Data.Model
{
    public class SearchSampleFailedBySampleTypeSimple
    {
        public SearchSampleFailedBySampleTypeSimple()
        {
        }

        public string TypeName
        {
            get;
            set;
        }

        public string SampleName
        {
            get;
            set;
        }

        public int Sum
        {
            get;
            set;
        }

        public short Type
        {
            get;
            set;
        }

        public int Sample
        {
            get;
            set;
        }
    }
}
