/*
 * Looks up one upload (print) log record through the mapper, pairing the record id with a
 * time-limit string.
 */
using System.Collections;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 上传(打印)记录 (InspPrintLog)
    /// </summary>
    public class InspPrintLogDAO : BaseIBatisDao
    {
        public InspPrintLogDAO() : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询单笔记录
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="TimeLimit">时间限制：Cache,Week,Month,3Month,Year,All</param>
        public InspPrintLog SearchSingleInspPrintLog(long Id, string TimeLimit)
        {
            // Both values travel in one Hashtable because the statement takes a single parameter
            // object, where they appear under the keys Id and TimeLimit.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForObject<InspPrintLog>("InspPrintLog.SearchSingleInspPrintLog", map);
        }
    }
}
