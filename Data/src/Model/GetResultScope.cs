/*
 * Bundles a list of GetHistoryItem points with one Bound string; the list property shares its
 * element type's name, which C# allows, and starts null.
 */
using System.Collections.Generic;

namespace Data.Model
{
    public class GetResultScope
    {
        /// <summary>
        /// 一段时间内的数组分析结果
        /// </summary>
        public IList<GetHistoryItem> GetHistoryItem
        {
            get;
            set;
        }
        /// <summary>
        /// 动态区间
        /// </summary>
        public string Bound
        {
            get;
            set;
        }
    }
}
