/*
 * Reads and writes ColdLog records through "ColdLog." statement ids on the inherited SqlMapper of
 * the iBATIS.NET data mapper. Besides the id-based reads, insert and update found in the other
 * DAOs here, it offers filtered queries keyed by a hospital id list and time values. Those queries
 * return counts, id lists, full rows, or single GetColdLogSampleInfo and GetColdLogGpsInfo
 * results. Each filtered query copies its arguments into a fresh Hashtable under names the
 * statement must match. The class keeps no state.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    //ColdLog对象Dao类
    public class ColdLogDAO : BaseIBatisDao
    {
        public ColdLogDAO()
            : base("SqlMap.config")
        { }

        // <summary>
        /// 查询单个ColdLog对象
        /// </summary>
        /// <param name="Id">ColdLog对象Id</param>
        /// <returns>ColdLog</returns>
        public ColdLog SearchSingleColdLog(long Id)
        {
            ColdLog single = SqlMapper.QueryForObject<ColdLog>("ColdLog.SearchSingleColdLog", Id);
            return single;
        }

        /// <summary>
        /// 分页查询ColdLog对象
        /// </summary>
        /// <param name="_ColdLog">ColdLog对象</param>
        public IList<PageKey> SearchColdLogByWhere(ColdLog _ColdLog)
        {
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("ColdLog.SearchColdLogByWhere", _ColdLog);
            return list;
        }

        public IList<ColdLog> SearchColdLogByContent(IList<long> Ids)
        {
            IList<ColdLog> list = SqlMapper.QueryForList<ColdLog>("ColdLog.SearchColdLogByContent", Ids);
            return list;
        }

        /// <summary>
        /// 修改ColdLog对象
        /// </summary>
        /// <param name="_ColdLog">ColdLog对象</param>
        public int UpdateColdLog(ColdLog _ColdLog)
        {
            return SqlMapper.Update("ColdLog.UpdateColdLog", _ColdLog);
        }

        /// <summary>
        /// 新增ColdLog对象
        /// </summary>
        /// <param name="_ColdLog">ColdLog对象</param>
        public void InsertColdLog(ColdLog _ColdLog)
        {
            SqlMapper.Insert("ColdLog.InsertColdLog", _ColdLog);
        }

        /// <summary>
        ///查询ColdLog数量
        /// </summary>
        /// <param name="Ids">id数组</param>
        /// <returns>ColdLog数量</returns>
        public int SearchColdLogCount(IList<long> Ids)
        {
            int count = SqlMapper.QueryForObject<int>("ColdLog.SearchColdLogCount", Ids);
            return count;
        }

        public IList<ColdLog> SearchColdLogById(IList<long> Ids)
        {
            IList<ColdLog> list = SqlMapper.QueryForList<ColdLog>("ColdLog.SearchColdLogById", Ids);
            return list;
        }

        /// <summary>
        /// Filters on a list of HspId values and a DateTime CreateTime, and returns the matching
        /// count from the statement.
        /// </summary>
        public int CheckColdLogExists(long Id, IList<int> HspId, DateTime CreateTime)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("HspId", HspId);
            parameters.Add("CreateTime", CreateTime);
            int count = SqlMapper.QueryForObject<int>("ColdLog.CheckColdLogExists", parameters);
            return count;
        }

        /// <summary>
        /// Takes the same three keys as CheckColdLogExists but returns the matching ids as longs
        /// instead of a count.
        /// </summary>
        public IList<long> GetColdLogId(long Id, IList<int> HspId, DateTime CreateTime)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("HspId", HspId);
            parameters.Add("CreateTime", CreateTime);
            IList<long> list = SqlMapper.QueryForList<long>("ColdLog.GetColdLogId", parameters);
            return list;
        }

        /// <summary>
        /// BeginTime, EndTime, TimeLimit and ColdNumber stay strings and are added to the map
        /// unparsed, so any date format handling is up to the mapped statement. Id and the HspId
        /// list are added the same way as in the other lookups.
        /// </summary>
        public IList<ColdLog> GetColdLogInfo(string TimeLimit,string ColdNumber,string BeginTime,string EndTime,long Id,IList<int> HspId)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("HspId", HspId);
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("ColdNumber", ColdNumber);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            IList<ColdLog> list = SqlMapper.QueryForList<ColdLog>("ColdLog.GetColdLogInfo", parameters);
            return list;
        }

        /// <summary>
        /// Unlike GetColdLogInfo and GetColdLogGpsInfo, this map has no "Id" entry, so the
        /// statement sees only the hospital list and the four string filters. The result is one
        /// GetColdLogSampleInfo object rather than a list.
        /// </summary>
        public GetColdLogSampleInfo GetColdLogSampleInfo(string TimeLimit, string ColdNumber, string BeginTime, string EndTime, IList<int> HspId)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("HspId", HspId);
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("ColdNumber", ColdNumber);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            GetColdLogSampleInfo single = SqlMapper.QueryForObject<GetColdLogSampleInfo>("ColdLog.GetColdLogSampleInfo", parameters);
            return single;
        }

        /// <summary>
        /// Uses the same six keys as GetColdLogInfo but returns a single GetColdLogGpsInfo object.
        /// </summary>
        public GetColdLogGpsInfo GetColdLogGpsInfo(string TimeLimit, string ColdNumber, string BeginTime, string EndTime, long Id, IList<int> HspId)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("HspId", HspId);
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("ColdNumber", ColdNumber);
            parameters.Add("BeginTime", BeginTime);
            parameters.Add("EndTime", EndTime);
            GetColdLogGpsInfo single = SqlMapper.QueryForObject<GetColdLogGpsInfo>("ColdLog.GetColdLogGpsInfo", parameters);
            return single;
        }
    }
}
