/*
 * Two linked carriers: one holds a template number and a text time, and a list of the other, where
 * each item pairs a text result with an item id.
 */
using System;
using System.Collections.Generic;

namespace Data.Model
{
    /// <summary>
    /// The list property is never initialised here, so it is null until a caller assigns one.
    /// </summary>
    public class GetReportInfoByQc
    {
        /// <summary>
        /// 检验号
        /// </summary>
        public int TemplateNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 检验时间
        /// </summary>
        public string TemplateTime
        {
            get;
            set;
        }

        /// <summary>
        /// 结果
        /// </summary>
        public IList<GetItemInfoByQc> listGetItemInfoByQc { get; set; }
    }
    public class GetItemInfoByQc
    {
        /// <summary>
        /// 结果
        /// </summary>
        public string Result
        {
            get;
            set;
        }
        public Int32 ItemId
        {
            get;
            set;
        }

    }
}
