/*
 * Holds one Sum for a combination of type, sample and sub-type. Each is carried as a number (Type,
 * Sample, SubType) and as a name (TypeName, SampleName, SubTypeName). The Simple variant leaves
 * out the sub-type pair.
 */
using System;


namespace Data.Model
{
    public class SearchSampleFailedBySampleType
    {
        public SearchSampleFailedBySampleType()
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

        public int Sample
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
