/*
 * Wraps the ProcessIdentifyMedi mapped statements behind the shared SqlMapper. Simple lookups, a
 * count, an update and an insert each hand one argument to one statement. Multi-criteria queries
 * first build a Hashtable whose keys match the statements' parameter names. The three-argument
 * UpdateProcessIdentifyMedi wraps three dependent steps in one transaction: the status update of
 * the old ProcessIdentifyMediLog row, a verified log insert and a verified record insert. It
 * commits only when all three succeed and otherwise returns a negative code naming the first
 * failed step.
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
    /// ProcessIdentifyMedi的DAO实现类
    /// </summary>
    public class ProcessIdentifyMediDAO : BaseIBatisDao 
    {
        /// <summary>
        /// 设置配置文件名称
        /// </summary>
        public ProcessIdentifyMediDAO()
            : base("SqlMap.config")
        {
        }
        
        /// <summary>
        /// 根据Id搜索药敏
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>Data.Model.ProcessIdentifyMedi</returns>
        public Data.Model.ProcessIdentifyMedi SearchSingleProcessIdentifyMedi(Int64 Id)
        {
        	// The Id is passed as the bare parameter, and one mapped ProcessIdentifyMedi is
        	// returned.
        	Data.Model.ProcessIdentifyMedi _ProcessIdentifyMedi = SqlMapper.QueryForObject<Data.Model.ProcessIdentifyMedi>("ProcessIdentifyMedi.SearchSingleProcessIdentifyMedi", Id);
            return _ProcessIdentifyMedi;
        }
        
        /// <summary>
        /// 根据条件搜索药敏
        /// </summary>
        /// <param name="_ProcessIdentifyMedi">ProcessIdentifyMedi</param>
        /// <returns>List<PageKey></returns>
        public IList<PageKey> SearchProcessIdentifyMediByWhere(Data.Model.ProcessIdentifyMedi _ProcessIdentifyMedi)
        {
			// The model acts as the filter, and results are PageKey rows, not full records.
			IList<PageKey> _ProcessIdentifyMediList = SqlMapper.QueryForList<PageKey>("ProcessIdentifyMedi.SearchProcessIdentifyMediByWhere",_ProcessIdentifyMedi);
            return _ProcessIdentifyMediList;
        }
        
        /// <summary>
        /// 根据条件搜索药敏
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>List<Data.Model.ProcessIdentifyMedi></returns>
        public IList<Data.Model.ProcessIdentifyMedi> SearchProcessIdentifyMediByContent(IList<Int64> Ids)
        {
			// Passes the Id list unchanged; an empty or null list is not checked here.
			IList<Data.Model.ProcessIdentifyMedi> _ProcessIdentifyMediList = SqlMapper.QueryForList<Data.Model.ProcessIdentifyMedi>("ProcessIdentifyMedi.SearchProcessIdentifyMediByContent",Ids);
            return _ProcessIdentifyMediList;
        }

        /// <summary>
        /// 根据Id更新药敏  
        /// </summary>
        /// <param name="_ProcessIdentifyMedi">ProcessIdentifyMedi</param>
        /// <returns>int</returns>
        public int UpdateProcessIdentifyMedi(Data.Model.ProcessIdentifyMedi _ProcessIdentifyMedi)
        {
            // Returns the affected-row count from Update, where 0 means no change.
            return SqlMapper.Update("ProcessIdentifyMedi.UpdateProcessIdentifyMedi", _ProcessIdentifyMedi);
        }
        
        /// <summary>
        /// 新增药敏
        /// </summary>
        /// <param name="_ProcessIdentifyMedi">_ProcessIdentifyMedi</param>
        public void InsertProcessIdentifyMedi(Data.Model.ProcessIdentifyMedi _ProcessIdentifyMedi)
        {
            // Ignores the Insert result. The transactional update below reads Id back from the
            // model after calling the same statement.
            SqlMapper.Insert("ProcessIdentifyMedi.InsertProcessIdentifyMedi", _ProcessIdentifyMedi);
        }
        
        /// <summary>
        /// 根据Ids统计药敏数量
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>int</returns>
        public int SearchProcessIdentifyMediCount(IList<Int64> Ids)
        {
            // Reused by the transactional update with a one-element list to confirm that an insert
            // produced one row.
            return SqlMapper.QueryForObject<int>("ProcessIdentifyMedi.SearchProcessIdentifyMediCount", Ids);
        }
        
        /// <summary>
        /// 根据Ids搜索药敏
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>List<Data.Model.ProcessIdentifyMedi></returns>
        public IList<Data.Model.ProcessIdentifyMedi> SearchProcessIdentifyMediById(IList<Int64> Ids)
        {
			// Returns full records for the listed Ids, for example for keys found by
			// SearchProcessIdentifyMediByWhere.
			IList<Data.Model.ProcessIdentifyMedi> _ProcessIdentifyMediList = SqlMapper.QueryForList<Data.Model.ProcessIdentifyMedi>("ProcessIdentifyMedi.SearchProcessIdentifyMediById",Ids);
            return _ProcessIdentifyMediList;
        }
        
        
        /// <summary>
        /// 根据条件检查药敏是否存在
        /// </summary>
        /// <param name="Id"> Id</param><param name="ReportProcessId"> ReportProcessId</param><param name="MicrobeMediId"> MicrobeMediId</param><param name="FlagRetest"> FlagRetest</param><param name="Method"> Method</param>
        /// <returns>数量</returns>
        public int CheckProcessIdentifyMediExists(long Id, long ReportProcessId, long MicrobeMediId, IList<short> FlagRetest, IList<short> Method ) {
            // MicrobeMediId is a scalar, while FlagRetest and Method are lists. A misspelt key
            // would only surface when the statement runs.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportProcessId", ReportProcessId);
            param.Add("MicrobeMediId", MicrobeMediId);
            param.Add("FlagRetest", FlagRetest);
            param.Add("Method", Method);

            // Returns a count of matches rather than a bool.
            return SqlMapper.QueryForObject<int>("ProcessIdentifyMedi.CheckProcessIdentifyMediExists", param);
        }
        
        /// <summary>
        /// 根据条件获取药敏信息
        /// </summary>
        /// <param name="Id"> Id</param><param name="ReportProcessId"> ReportProcessId</param><param name="MicrobeMediId"> MicrobeMediId</param><param name="FlagRetest"> FlagRetest</param><param name="Method"> Method</param>
        /// <returns>List<Data.Model.ProcessIdentifyMedi></returns>
        public IList<Data.Model.ProcessIdentifyMedi> GetProcessIdentifyMediInfo(long Id, long ReportProcessId, long MicrobeMediId, IList<short> FlagRetest, IList<short> Method)
        {
            // Builds the same five-key map as the exists check, but returns the matching rows.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportProcessId", ReportProcessId);
            param.Add("MicrobeMediId", MicrobeMediId);
            param.Add("FlagRetest", FlagRetest);
            param.Add("Method", Method);

            IList<Data.Model.ProcessIdentifyMedi> _ProcessIdentifyMediList = SqlMapper.QueryForList<Data.Model.ProcessIdentifyMedi>("ProcessIdentifyMedi.GetProcessIdentifyMediInfo",param);
            return _ProcessIdentifyMediList;
        }
        
        /// <summary>
        /// 更新药敏
        /// </summary>
        /// <param name="_ProcessIdentifyMedi">ProcessIdentifyMedi</param>
        /// <returns>int</returns>
        public int UpdateProcessIdentifyMedi(long OldId, Data.Model.ProcessIdentifyMedi _ProcessIdentifyMedi, Data.Model.ProcessIdentifyMediLog _ProcessIdentifyMediLog)
        {
            // retResult holds 1 until a step fails: -2 for the old log status update, -3 for the
            // log insert check, -4 for the record insert check, -1 for an exception. Each later
            // step runs only while the value is still 1.
            ISqlMapSession session = null;
            ISqlMapper _sqlMapper = SqlMapper;
            short retResult = 1;
            int tempResult = 0;

            // Asks BeginTransaction to open a connection only when no local session exists yet.
            if (_sqlMapper.LocalSession == null)
            {
                session = _sqlMapper.BeginTransaction(true);//BeginTransaction并没有为ISqlMapSession开启数据库的连接。
            }
            else
            {
                session = _sqlMapper.BeginTransaction(false);
            }

            try
            {
                #region 
                // Only a real previous log Id triggers the status update; -1 and 0 skip it. With
                // OldId 12, exactly one affected row is required, and 0 rows gives -2 after
                // rollback.
                if (retResult.Equals(1) && !OldId.Equals(-1L) && !OldId.Equals(0L))//-1为特殊情况
                {
                    tempResult = 0;
                    tempResult = _sqlMapper.Update("ProcessIdentifyMediLog.UpdateProcessIdentifyMediLogStatus0", OldId);
                    //状态未改变则回滚
                    if (!tempResult.Equals(1))
                    {
                        // Rollback keeps the connection open, and the session is still completed
                        // in finally.
                        session.RollBackTransaction(false);
                        retResult = -2;
                    }
                }
                if (retResult.Equals(1))
                {
                    tempResult = 0;
                    // After inserting the log, the check counts rows with the Id now on the log
                    // object, and anything but 1 rolls back with -3.
                    _sqlMapper.Insert("ProcessIdentifyMediLog.InsertProcessIdentifyMediLog", _ProcessIdentifyMediLog);
                    IList<long> _ProcessIdentifyMediLogIdList = new List<long>();
                    _ProcessIdentifyMediLogIdList.Add(_ProcessIdentifyMediLog.Id);
                    tempResult = _sqlMapper.QueryForObject<int>("ProcessIdentifyMediLog.SearchProcessIdentifyMediLogCount", _ProcessIdentifyMediLogIdList);
                    if (!tempResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        retResult = -3;
                    }
                }

                if (retResult.Equals(1))
                {
                    tempResult = 0;
                    // The record is inserted only once its log row is confirmed, and a count other
                    // than 1 rolls back with -4.
                    _sqlMapper.Insert("ProcessIdentifyMedi.InsertProcessIdentifyMedi", _ProcessIdentifyMedi);
                    IList<long> _ProcessIdentifyMediIdList = new List<long>();
                    _ProcessIdentifyMediIdList.Add(_ProcessIdentifyMedi.Id);
                    tempResult = _sqlMapper.QueryForObject<int>("ProcessIdentifyMedi.SearchProcessIdentifyMediCount", _ProcessIdentifyMediIdList);
                    if (!tempResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        retResult = -4;
                    }
                }

                //各相关操作成功
                if (retResult.Equals(1))
                {
                    //提交事件：
                    session.CommitTransaction(false);
                }
                #endregion
            }
            catch (Exception)
            {
                // Any exception rolls back the transaction and becomes -1 instead of propagating.
                session.RollBackTransaction(false);
                retResult = -1;
            }
            finally
            {
                // Runs on every path, whether commit, step rollback or exception.
                session.Complete();
            }
            // The short code is widened to int, and 1 means committed.
            return retResult;
        }
        
        /// <summary>
        /// 获取某时间范围内的所有药敏信息
        /// </summary>
        /// <param name="TimeLimit"> Id</param>
        /// <returns></returns>
        public IList<Data.Model.GetProcessIdentifyMediAllInfo> GetProcessIdentifyMediAllInfo(string TimeLimit, long ReportProcessId)
        {
            // TimeLimit is passed as a string, so its format is agreed between the caller and the
            // mapped statement. Results map to GetProcessIdentifyMediAllInfo rather than
            // ProcessIdentifyMedi.
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ReportProcessId", ReportProcessId);
            IList<Data.Model.GetProcessIdentifyMediAllInfo> _ProcessIdentifyMediList = SqlMapper.QueryForList<Data.Model.GetProcessIdentifyMediAllInfo>("ProcessIdentifyMedi.GetProcessIdentifyMediAllInfo", param);
            return _ProcessIdentifyMediList;
        }
    }
}
