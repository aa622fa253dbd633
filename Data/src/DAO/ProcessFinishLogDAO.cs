/*
 * Exposes the ProcessFinishLog mapped statements through the shared SqlMapper. It covers lookups
 * by Id or Id list, a filtered key search, a count, an update, an insert, two multi-criteria
 * queries and an Id lookup keyed by ReportProcessId. Each method is a single mapper call with no
 * transaction of its own. The insert and count statements here are the same ones that
 * ProcessFinishDAO's transactional update calls to write and verify a log row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// ProcessFinishLog的DAO实现类
    /// </summary>
    public class ProcessFinishLogDAO : BaseIBatisDao 
    {
        /// <summary>
        /// 设置配置文件名称
        /// </summary>
        public ProcessFinishLogDAO()
            : base("SqlMap.config")
        {
        }
        
        /// <summary>
        /// 根据Id搜索日志
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>Data.Model.ProcessFinishLog</returns>
        public Data.Model.ProcessFinishLog SearchSingleProcessFinishLog(Int64 Id)
        {
        	// Returns the single mapped log object for the given Id.
        	Data.Model.ProcessFinishLog _ProcessFinishLog = SqlMapper.QueryForObject<Data.Model.ProcessFinishLog>("ProcessFinishLog.SearchSingleProcessFinishLog", Id);
            return _ProcessFinishLog;
        }
        
        /// <summary>
        /// 根据条件搜索日志
        /// </summary>
        /// <param name="_ProcessFinishLog">ProcessFinishLog</param>
        /// <returns>List<PageKey></returns>
        public IList<PageKey> SearchProcessFinishLogByWhere(Data.Model.ProcessFinishLog _ProcessFinishLog)
        {
			// The log model acts as the filter, and results are PageKey rows rather than full log
			// objects.
			IList<PageKey> _ProcessFinishLogList = SqlMapper.QueryForList<PageKey>("ProcessFinishLog.SearchProcessFinishLogByWhere",_ProcessFinishLog);
            return _ProcessFinishLogList;
        }
        
        /// <summary>
        /// 根据条件搜索日志
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>List<Data.Model.ProcessFinishLog></returns>
        public IList<Data.Model.ProcessFinishLog> SearchProcessFinishLogByContent(IList<Int64> Ids)
        {
			// The Ids list is passed through unchanged as the parameter object.
			IList<Data.Model.ProcessFinishLog> _ProcessFinishLogList = SqlMapper.QueryForList<Data.Model.ProcessFinishLog>("ProcessFinishLog.SearchProcessFinishLogByContent",Ids);
            return _ProcessFinishLogList;
        }

        /// <summary>
        /// 根据Id更新日志  
        /// </summary>
        /// <param name="_ProcessFinishLog">ProcessFinishLog</param>
        /// <returns>int</returns>
        public int UpdateProcessFinishLog(Data.Model.ProcessFinishLog _ProcessFinishLog)
        {
            // Returns the affected-row count from Update; 0 means no row changed.
            return SqlMapper.Update("ProcessFinishLog.UpdateProcessFinishLog", _ProcessFinishLog);
        }
        
        /// <summary>
        /// 新增日志
        /// </summary>
        /// <param name="_ProcessFinishLog">_ProcessFinishLog</param>
        public void InsertProcessFinishLog(Data.Model.ProcessFinishLog _ProcessFinishLog)
        {
            // The return value of Insert is dropped. A generated Id is visible to the caller only
            // if the mapped statement writes it back onto the passed object.
            SqlMapper.Insert("ProcessFinishLog.InsertProcessFinishLog", _ProcessFinishLog);
        }
        
        /// <summary>
        /// 根据Ids统计日志数量
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>int</returns>
        public int SearchProcessFinishLogCount(IList<Int64> Ids)
        {
            // Counts rows for the given Id list. With a one-element list, this is the existence
            // check used after inserting a log.
            return SqlMapper.QueryForObject<int>("ProcessFinishLog.SearchProcessFinishLogCount", Ids);
        }
        
        /// <summary>
        /// 根据Ids搜索日志
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>List<Data.Model.ProcessFinishLog></returns>
        public IList<Data.Model.ProcessFinishLog> SearchProcessFinishLogById(IList<Int64> Ids)
        {
			IList<Data.Model.ProcessFinishLog> _ProcessFinishLogList = SqlMapper.QueryForList<Data.Model.ProcessFinishLog>("ProcessFinishLog.SearchProcessFinishLogById",Ids);
            return _ProcessFinishLogList;
        }
        
        
        /// <summary>
        /// 根据条件检查日志是否存在
        /// </summary>
        /// <param name="Id"> Id</param><param name="FinishId"> FinishId</param><param name="Status"> Status</param><param name="OperaId"> OperaId</param><param name="OperaDepId"> OperaDepId</param><param name="Type"> Type</param>
        /// <returns>数量</returns>
        public int CheckProcessFinishLogExists(long Id, long FinishId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type ) {
            // Status, OperaDepId and Type go in as lists, while Id, FinishId and OperaId are
            // single values. Every key must match a name the mapped statement reads.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("FinishId", FinishId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);

            // Returns a row count for the combined criteria rather than a yes/no answer.
            return SqlMapper.QueryForObject<int>("ProcessFinishLog.CheckProcessFinishLogExists", param);
        }
        
        /// <summary>
        /// 根据条件获取日志信息
        /// </summary>
        /// <param name="Id"> Id</param><param name="FinishId"> FinishId</param><param name="Status"> Status</param><param name="OperaId"> OperaId</param><param name="OperaDepId"> OperaDepId</param><param name="Type"> Type</param>
        /// <returns>List<Data.Model.ProcessFinishLog></returns>
        public IList<Data.Model.ProcessFinishLog> GetProcessFinishLogInfo(long Id, long FinishId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            // Builds the same six-key map as the exists check, but returns the matching log rows
            // instead of a count.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("FinishId", FinishId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);

            IList<Data.Model.ProcessFinishLog> _ProcessFinishLogList = SqlMapper.QueryForList<Data.Model.ProcessFinishLog>("ProcessFinishLog.GetProcessFinishLogInfo",param);
            return _ProcessFinishLogList;
        }
        
        /// <summary>
        /// 取得ID
        /// </summary>
        /// <returns></returns>
        public long GetId(long ReportProcessId)
        {
            // The ReportProcessId value itself is the parameter, and the scalar result is read as
            // Int64.
            return SqlMapper.QueryForObject<Int64>("ProcessFinishLog.GetId", ReportProcessId);
        }
    }
}
