/*
 * Wide result row for one item. It holds a text Result with an Int16 status, the item, template
 * and group ids, OperaTime, and strings for group, unit, bound, item names, method and notes. With
 * no constructor, strings start null, numbers zero and OperaTime at DateTime.MinValue.
 */
using System;

namespace Data.Model
{
    public class GetResultByItemPatientId
    {
        public string Result
        {
            get;
            set;
        }
        public Int16 ResultStatus
        {
            get;
            set;
        }

        public Int32 ItemId
        {
            get;
            set;
        }
        public Int64 TemplateId
        {
            get;
            set;
        }

        public DateTime OperaTime
        {
            get;
            set;
        }
        public Int32 GroupId
        {
            get;
            set;
        }

        public string GroupName
        {
            get;
            set;
        }

        public string Unit
        {
            get;
            set;
        }
        public string Bound
        {
            get;
            set;
        }
        public string ItemName
        {
            get;
            set;
        }
        public string ItemEName
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
        public string Remarks
        {
            get;
            set;
        }
        /// <summary>
        /// Description, Remarks and Describe are three independent strings; setting one leaves the
        /// others unchanged.
        /// </summary>
        public string Describe
        {
            get;
            set;
        }
        public string MethodName
        {
            get;
            set;
        }
    }
}
