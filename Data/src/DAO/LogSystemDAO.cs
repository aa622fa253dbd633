/*
 * Reads and writes system and interface log records through the LogSystem statements, each method
 * making one mapper call. There are two listing pairs. SearchLogSystemByWhere returns PageKey rows
 * for SearchLogSystemByContent. SearchLogSystemByWhereV1 returns plain long ids for
 * SearchLogSystemByContentV2, which also takes TimeLimit. Multi-field filters are passed as a
 * Hashtable whose keys are the names the statements read.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Newtonsoft.Json;

using Data.Model;
using Data.Common;

using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;

namespace Data.DAO
{
    public class LogSystemDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every method here uses the inherited SqlMapper; only the configuration file name is set
        /// up here.
        /// </summary>
        public LogSystemDAO()
            : base("SqlMap.config")
        { }
        /// <summary>
        /// 通过Id查询系统日志信息
        /// </summary>
        /// <param name="Id">系统日志ID</param>
        /// <param name="TimeLimit">检索方式</param>
        /// <returns>系统日志信息</returns>
        public LogSystem SearchSingleLogSystem(Int64 Id, string TimeLimit)
        {
            // Unlike the single lookups in the other log classes, the Id travels in a Hashtable
            // together with TimeLimit, so the statement reads both by key.
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("TimeLimit", TimeLimit);
            LogSystem rea = SqlMapper.QueryForObject<LogSystem>
              ("LogSystem.SearchSingleLogSystem", dic);
            return rea;
        }
        /// <summary>
        /// 通过条件查询系统日志信息
        /// </summary>
        /// <param name="_LogSystem">查询条件</param>
        /// <returns>系统日志信息</returns>
        public IList<PageKey> SearchLogSystemByWhere(LogSystem _LogSystem)
        {
            // Only keys come back; the model's properties act as the statement's conditions.
            IList<PageKey> rea = SqlMapper.QueryForList<PageKey>
              ("LogSystem.SearchLogSystemByWhere", _LogSystem);
            return rea;
        }
        /// <summary>
        /// 通过条件查询系统日志信息
        /// </summary>
        /// <param name="Ids">查询条件</param>
        /// <returns>系统日志信息</returns>
        public IList<LogSystem> SearchLogSystemByContent(IList<Int64> Ids)
        {
            IList<LogSystem> rea = SqlMapper.QueryForList<LogSystem>
              ("LogSystem.SearchLogSystemByContent", Ids);
            return rea;
        }
        /// <summary>
        /// 更新系统日志信息操作
        /// </summary>
        /// <param name="_LogSystem">需要修改的系统日志信息</param>
        /// <returns>返回受影响数量</returns>
        public int UpdateLogSystem(LogSystem _LogSystem)
        {
            // Returns the mapper's affected-row count, so 0 means nothing was updated.
            return SqlMapper.Update("LogSystem.UpdateLogSystem", _LogSystem);
        }
        /// <summary>
        /// 插入系统日志信息操作
        /// </summary>
        /// <param name="_LogSystem">需要插入的系统日志信息</param>
        public void InsertLogSystem(LogSystem _LogSystem)
        {
            SqlMapper.Insert("LogSystem.InsertLogSystem", _LogSystem);
        }
        /// <summary>
        ///  通过id串查询有效的系统日志信息数量
        /// </summary>
        public int SearchLogSystemCount(IList<Int64> Ids)
        {
            // Returns the single integer the count statement selects for the given id list.
            return SqlMapper.QueryForObject<int>("LogSystem.SearchLogSystemCount", Ids);
        }
        /// <summary>
        /// 通过条件查询系统日志信息
        /// </summary>
        /// <param name="Ids">查询条件</param>
        /// <returns>系统日志信息</returns>
        public IList<LogSystem> SearchLogSystemById(IList<Int64> Ids)
        {
            IList<LogSystem> rea = SqlMapper.QueryForList<LogSystem>
              ("LogSystem.SearchLogSystemById", Ids);
            return rea;
        }
        /// <summary>
        /// 查询操作
        /// </summary>
        public int CheckLogSystemExists(Int64 Id, Int64 ActionId, Int64 OperId)
        {
            // Id, ActionId and OperId are stored under keys of the same names, which the statement
            // reads.
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("ActionId", ActionId);
            dic.Add("OperId", OperId);
            return SqlMapper.QueryForObject<int>("LogSystem.CheckLogSystemExists", dic);
        }
        /// <summary>
        /// Builds the same three keys as CheckLogSystemExists, but returns the matching rows
        /// instead of a single integer.
        /// </summary>
        public IList<LogSystem> GetLogSystemInfo(Int64 Id, Int64 ActionId, Int64 OperId)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("ActionId", ActionId);
            dic.Add("OperId", OperId);
            return SqlMapper.QueryForList<LogSystem>
              ("LogSystem.GetLogSystemInfo", dic);
        }
        /// <summary>
        /// 根据查询条件获取接口日志
        /// </summary>
        public IList<long> SearchLogSystemByWhereV1
            (Int16 Type, string RelationId, string BeginTime, string EndTime, Int64 ActionId, string SubmitData, string BackData, string IpBegin, string IpEnd, string TimeLimit)
        {
            // Ten filters go in under their own names. The result is a list of plain long ids
            // rather than PageKey rows, in the shape SearchLogSystemByContentV2 takes.
            IDictionary dic = new Hashtable();
            dic.Add("Type", Type);
            dic.Add("RelationId", RelationId);
            dic.Add("BeginTime", BeginTime);
            dic.Add("EndTime", EndTime);
            dic.Add("ActionId", ActionId);
            dic.Add("SubmitData", SubmitData);
            dic.Add("BackData", BackData);
            dic.Add("IpBegin", IpBegin);
            dic.Add("IpEnd", IpEnd);
            dic.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<long>
              ("LogSystem.SearchLogSystemByWhereV1", dic);
        }
        /// <summary>
        /// 根据KEY查询接口日志列表
        /// </summary>
        public IList<SearchLogSystemByContentV2> SearchLogSystemByContentV2(IList<long> Ids, string TimeLimit)
        {
            IDictionary dic = new Hashtable();
            // The id list and TimeLimit share one Hashtable, so the statement reads the list under
            // the key Ids.
            dic.Add("Ids", Ids);
            dic.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<SearchLogSystemByContentV2>
           ("LogSystem.SearchLogSystemByContentV2", dic);
        }
    }
}
