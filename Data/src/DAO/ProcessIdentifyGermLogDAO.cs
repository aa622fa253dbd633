/*
 * Exposes the ProcessIdentifyGermLog mapped statements through the shared SqlMapper as one-call
 * methods. These are lookups by Id or Id list, a PageKey search, a count, an update, an insert,
 * two six-criteria queries and an Id lookup by ReportProcessId. None of them opens a transaction.
 * The insert and count statements are the same ones that ProcessIdentifyGermDAO's transactional
 * update uses to write and verify a log row.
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
    /// ProcessIdentifyGermLog的DAO实现类
    /// </summary>
    public class ProcessIdentifyGermLogDAO : BaseIBatisDao 
    {
        /// <summary>
        /// 设置配置文件名称
        /// </summary>
        public ProcessIdentifyGermLogDAO()
            : base("SqlMap.config")
        {
        }
        
        /// <summary>
        /// 根据Id搜索大小写日志
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>Data.Model.ProcessIdentifyGermLog</returns>
        public Data.Model.ProcessIdentifyGermLog SearchSingleProcessIdentifyGermLog(Int64 Id)
        {
        	// The Id itself is the parameter, and one mapped log object is returned.
        	Data.Model.ProcessIdentifyGermLog _ProcessIdentifyGermLog = SqlMapper.QueryForObject<Data.Model.ProcessIdentifyGermLog>("ProcessIdentifyGermLog.SearchSingleProcessIdentifyGermLog", Id);
            return _ProcessIdentifyGermLog;
        }
        
        /// <summary>
        /// 根据条件搜索大小写日志
        /// </summary>
        /// <param name="_ProcessIdentifyGermLog">ProcessIdentifyGermLog</param>
        /// <returns>List<PageKey></returns>
        public IList<PageKey> SearchProcessIdentifyGermLogByWhere(Data.Model.ProcessIdentifyGermLog _ProcessIdentifyGermLog)
        {
			// Uses the log model as the filter and returns PageKey rows rather than full logs.
			IList<PageKey> _ProcessIdentifyGermLogList = SqlMapper.QueryForList<PageKey>("ProcessIdentifyGermLog.SearchProcessIdentifyGermLogByWhere",_ProcessIdentifyGermLog);
            return _ProcessIdentifyGermLogList;
        }
        
        /// <summary>
        /// 根据条件搜索大小写日志
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>List<Data.Model.ProcessIdentifyGermLog></returns>
        public IList<Data.Model.ProcessIdentifyGermLog> SearchProcessIdentifyGermLogByContent(IList<Int64> Ids)
        {
			// Forwards the Id list unchanged as the parameter object.
			IList<Data.Model.ProcessIdentifyGermLog> _ProcessIdentifyGermLogList = SqlMapper.QueryForList<Data.Model.ProcessIdentifyGermLog>("ProcessIdentifyGermLog.SearchProcessIdentifyGermLogByContent",Ids);
            return _ProcessIdentifyGermLogList;
        }

        /// <summary>
        /// 根据Id更新大小写日志  
        /// </summary>
        /// <param name="_ProcessIdentifyGermLog">ProcessIdentifyGermLog</param>
        /// <returns>int</returns>
        public int UpdateProcessIdentifyGermLog(Data.Model.ProcessIdentifyGermLog _ProcessIdentifyGermLog)
        {
            // Returns the affected-row count, so 0 means no log row was changed.
            return SqlMapper.Update("ProcessIdentifyGermLog.UpdateProcessIdentifyGermLog", _ProcessIdentifyGermLog);
        }
        
        /// <summary>
        /// 新增大小写日志
        /// </summary>
        /// <param name="_ProcessIdentifyGermLog">_ProcessIdentifyGermLog</param>
        public void InsertProcessIdentifyGermLog(Data.Model.ProcessIdentifyGermLog _ProcessIdentifyGermLog)
        {
            // Discards the Insert result. Any generated Id reaches the caller only if the
            // statement writes it onto the passed object.
            SqlMapper.Insert("ProcessIdentifyGermLog.InsertProcessIdentifyGermLog", _ProcessIdentifyGermLog);
        }
        
        /// <summary>
        /// 根据Ids统计大小写日志数量
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>int</returns>
        public int SearchProcessIdentifyGermLogCount(IList<Int64> Ids)
        {
            // Counts logs for the Id list. With a single Id, the result is 1 when that log exists.
            return SqlMapper.QueryForObject<int>("ProcessIdentifyGermLog.SearchProcessIdentifyGermLogCount", Ids);
        }
        
        /// <summary>
        /// 根据Ids搜索大小写日志
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>List<Data.Model.ProcessIdentifyGermLog></returns>
        public IList<Data.Model.ProcessIdentifyGermLog> SearchProcessIdentifyGermLogById(IList<Int64> Ids)
        {
			// Returns full log rows for the listed Ids.
			IList<Data.Model.ProcessIdentifyGermLog> _ProcessIdentifyGermLogList = SqlMapper.QueryForList<Data.Model.ProcessIdentifyGermLog>("ProcessIdentifyGermLog.SearchProcessIdentifyGermLogById",Ids);
            return _ProcessIdentifyGermLogList;
        }
        
        
        /// <summary>
        /// 根据条件检查大小写日志是否存在
        /// </summary>
        /// <param name="Id"> Id</param><param name="IdentifyGermId"> IdentifyGermId</param><param name="Status"> Status</param><param name="OperaId"> OperaId</param><param name="OperaDepId"> OperaDepId</param><param name="Type"> Type</param>
        /// <returns>数量</returns>
        public int CheckProcessIdentifyGermLogExists(long Id, long IdentifyGermId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type ) {
            // Status, OperaDepId and Type are passed as lists, and the other three values as
            // scalars. The keys must match the statement's parameter names exactly.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("IdentifyGermId", IdentifyGermId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);

            // Returns a count of matching logs, not a bool.
            return SqlMapper.QueryForObject<int>("ProcessIdentifyGermLog.CheckProcessIdentifyGermLogExists", param);
        }
        
        /// <summary>
        /// 根据条件获取大小写日志信息
        /// </summary>
        /// <param name="Id"> Id</param><param name="IdentifyGermId"> IdentifyGermId</param><param name="Status"> Status</param><param name="OperaId"> OperaId</param><param name="OperaDepId"> OperaDepId</param><param name="Type"> Type</param>
        /// <returns>List<Data.Model.ProcessIdentifyGermLog></returns>
        public IList<Data.Model.ProcessIdentifyGermLog> GetProcessIdentifyGermLogInfo(long Id, long IdentifyGermId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            // Builds the same six-key map as the exists check, but returns the matching logs.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("IdentifyGermId", IdentifyGermId);
            param.Add("Status", Status);
            param.Add("OperaId", OperaId);
            param.Add("OperaDepId", OperaDepId);
            param.Add("Type", Type);

            IList<Data.Model.ProcessIdentifyGermLog> _ProcessIdentifyGermLogList = SqlMapper.QueryForList<Data.Model.ProcessIdentifyGermLog>("ProcessIdentifyGermLog.GetProcessIdentifyGermLogInfo",param);
            return _ProcessIdentifyGermLogList;
        }
        
        /// <summary>
        /// 取得ID
        /// </summary>
        /// <returns></returns>
        public long GetId(long ReportProcessId)
        {
            // The ReportProcessId value is the whole parameter, and the scalar result is read as
            // Int64.
            return SqlMapper.QueryForObject<Int64>("ProcessIdentifyGermLog.GetId", ReportProcessId);
        }
    }
}
