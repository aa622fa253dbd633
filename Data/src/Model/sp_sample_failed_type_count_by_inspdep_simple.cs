/*
 * Totals an int Sum for each Type and Insp code, with each code paired with its TypeName or
 * InspName. It matches SearchSampleFailedByInspType minus SubType and SubTypeName.
 */
using System;


namespace Data.Model
{
    public class SearchSampleFailedByInspTypeSimple
    {
        public SearchSampleFailedByInspTypeSimple()
        {
        }

        public string TypeName
        {
            get;
            set;
        }

        public string InspName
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

        public int Insp
        {
            get;
            set;
        }
    }
}
