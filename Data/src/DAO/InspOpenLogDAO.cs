/*
 * Data access for InspOpenLog records over iBATIS.NET, sending ids, id lists, the entity or a
 * Hashtable of filters to "InspOpenLog." mapped statements. Unlike the other single lookups,
 * SearchSingleInspOpenLog sends a map holding both the id and a TimeLimit string, as
 * SearchInspOpenLogByApplyId does. UpdateInspOpenInfo writes opener details to every row the
 * statement matches for a list of ApplyGroupId values.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InspOpenLogDAO:BaseIBatisDao
    {

        public InspOpenLogDAO()
            : base("SqlMap.config")
        {
           
        }

        /// <summary>
        /// When the caller omits TimeLimit, the map carries the string "Cache"; the statement
        /// receives a map, not the bare id.
        /// </summary>
        public InspOpenLog SearchSingleInspOpenLog(long Id,string TimeLimit="Cache")
        {
            IDictionary where = new Hashtable();
            where.Add("Id",Id);
            where.Add("TimeLimit", TimeLimit);
            InspOpenLog _InspOpenLog = SqlMapper.QueryForObject<InspOpenLog>("InspOpenLog.SearchSingleInspOpenLog", where);
            return _InspOpenLog;
        }

        public IList<PageKey> SearchInspOpenLogByWhere(InspOpenLog _InspOpenLog)
        {
            // The entity's property values act as the filter, and only PageKey rows come back.
            IList<PageKey> _InspOpenLogKeys = SqlMapper.QueryForList<PageKey>("InspOpenLog.SearchInspOpenLogByWhere", _InspOpenLog);
            return _InspOpenLogKeys;
        }

        public IList<InspOpenLog> SearchInspOpenLogByContent(IList<long> Ids)
        {
            IList<InspOpenLog> _InspOpenLogs = SqlMapper.QueryForList<InspOpenLog>("InspOpenLog.SearchInspOpenLogByContent", Ids);
            return _InspOpenLogs;
        }

        public int UpdateInspOpenLog(InspOpenLog _InspOpenLog)
        {
            return SqlMapper.Update("InspOpenLog.UpdateInspOpenLog", _InspOpenLog);
        }

        public void InsertInspOpenLog(InspOpenLog _InspOpenLog)
        {
            SqlMapper.Insert("InspOpenLog.InsertInspOpenLog", _InspOpenLog);
        }

        public int SearchInspOpenLogCount(IList<long> Ids)
        {
            // The id list is passed as one parameter, and the single integer from the count
            // statement is returned.
            return SqlMapper.QueryForObject<int>("InspOpenLog.SearchInspOpenLogCount", Ids);
        }

        public IList<InspOpenLog> SearchInspOpenLogById(IList<long> Ids)
        {
            IList<InspOpenLog> _InspOpenLogs = SqlMapper.QueryForList<InspOpenLog>("InspOpenLog.SearchInspOpenLogById", Ids);
            return _InspOpenLogs;
        }

        /// <summary>
        /// 判断是否存在开单记录
        /// </summary>
        /// <param name="Id">0-忽略、>0-根据Id判断是否存在</param>
        /// <param name="ApplyGroupId">0-忽略、>0-根据医院合约ID判断是否存在</param>
        /// <param name="OpenType">空值-忽略/非空-根据开票类型判断是否存在</param>
        /// <param name="OpenId">0-忽略、>0-根据开单人判断是否存在</param>
        /// <param name="DepId">空值-忽略、非空-根据开单科室是否存在</param>
        /// <returns></returns>
        public int CheckInspOpenLogExists(long Id,long ApplyGroupId, IList<short> OpenType, long OpenId, IList<int> DepId)
        {
            // Id, ApplyGroupId and OpenId are scalars, OpenType and DepId are lists, and all five
            // keys are always present.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("ApplyGroupId", ApplyGroupId);
            where.Add("OpenType", OpenType);
            where.Add("OpenId", OpenId);
            where.Add("DepId", DepId);

            return SqlMapper.QueryForObject<int>("InspOpenLog.CheckInspOpenLogExists", where);
        }

        /// <summary>
        /// 查找开单记录
        /// </summary>
        /// <param name="ApplyGroupId"></param>
        /// <param name="OpenType"></param>
        /// <returns></returns>
        public IList<InspOpenLog> SearchInspOpenLogByApplyGroupId(IList<long> ApplyGroupId,IList<short> OpenType)
        {
            // Both filters are lists and may be null, which is stored as a null value under its
            // key.
            IDictionary where=new Hashtable();
            where.Add("ApplyGroupId",ApplyGroupId);
            where.Add("OpenType",OpenType);
            return SqlMapper.QueryForList<InspOpenLog>("InspOpenLog.SearchInspOpenLogByApplyGroupId",where);
        }


        /// <summary>
        /// One update statement applies OpenId, OpenName and DepId across the ApplyGroupId list and
        /// returns the mapper's affected-row count.
        /// </summary>
        public int UpdateInspOpenInfo(long OpenId,string OpenName,int DepId,IList<long> ApplyGroupId)
        {
            IDictionary where = new Hashtable();
            where.Add("OpenId", OpenId);
            where.Add("OpenName", OpenName);
            where.Add("DepId", DepId);
            where.Add("ApplyGroupId",ApplyGroupId);
            return SqlMapper.Update("InspOpenLog.UpdateInspOpenInfo", where);
        }

        /// <summary>
        /// 根据检查号查找开单信息
        /// </summary>
        /// <param name="ApplyId">检查号</param>
        /// <param name="TimeLimit">时间限制</param>
        /// <returns></returns>
        public InspOpenLog SearchInspOpenLogByApplyId(long ApplyId, string TimeLimit)
        {
            // Takes a scalar ApplyId and a TimeLimit string, with no default for TimeLimit here,
            // and maps the result into one InspOpenLog.
            IDictionary where = new Hashtable();
            where.Add("ApplyId",ApplyId);
            where.Add("TimeLimit",TimeLimit);
            return SqlMapper.QueryForObject<InspOpenLog>("InspOpenLog.SearchInspOpenLogByApplyId",where);
        }
    }
}
