/*
 * Holds one Sum for a combination of type, apply department and sub-type. Each is given both as a
 * numeric code (Type, Dep, SubType) and as a display name (TypeName, DepName, SubTypeName). The
 * Simple variant drops the sub-type pair.
 */
using System;


namespace Data.Model
{
    public class SearchSampleFailedByApplyDep
    {
        public SearchSampleFailedByApplyDep()
        {
        }

        public string TypeName
        {
            get;
            set;
        }

        public string DepName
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

        public int Dep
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
