/*
 * Has the same shape as SearchSampleFailedByApplyDep without SubType and SubTypeName: one int Sum
 * for each Type and Dep, with each code paired with its TypeName or DepName.
 */
using System;


namespace Data.Model
{
    public class SearchSampleFailedByApplyDepSimple
    {
        public SearchSampleFailedByApplyDepSimple()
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
    }
}
