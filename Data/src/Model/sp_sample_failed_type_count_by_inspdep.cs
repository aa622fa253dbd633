/*
 * Holds one Sum for a combination of type, Insp code and sub-type. Each is carried both as a
 * number (Type, Insp, SubType) and as a name. SearchSampleFailedByInspTypeSimple is the same
 * without the sub-type pair.
 */
using System;


namespace Data.Model
{
    public class SearchSampleFailedByInspType
    {
        public SearchSampleFailedByInspType()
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

        public string SubTypeName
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

        public int SubType
        {
            get;
            set;
        }
    }
}
