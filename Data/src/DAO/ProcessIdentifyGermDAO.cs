/*
 * Wraps the ProcessIdentifyGerm mapped statements behind the shared SqlMapper. Simple lookups, a
 * count, an update and an insert each forward one argument to one statement. Multi-criteria
 * queries first pack their arguments into a Hashtable keyed by the names the statements read. The
 * three-argument UpdateProcessIdentifyGerm runs one transaction across the ProcessIdentifyGermLog
 * and ProcessIdentifyGerm statements. It updates the old log row's status, inserts and verifies a
 * new log row, then inserts and verifies the new record, returning 1 on commit or a negative code
 * for the first failure.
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
    /// ProcessIdentifyGerm的DAO实现类
    /// </summary>
    public class ProcessIdentifyGermDAO : BaseIBatisDao 
    {
        /// <summary>
        /// 设置配置文件名称
        /// </summary>
        public ProcessIdentifyGermDAO()
            : base("SqlMap.config")
        {
        }
        
        /// <summary>
        /// 根据Id搜索大小写
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>Data.Model.ProcessIdentifyGerm</returns>
        public Data.Model.ProcessIdentifyGerm SearchSingleProcessIdentifyGerm(Int64 Id)
        {
        	// The Id is the entire parameter object, and the result is one mapped
        	// ProcessIdentifyGerm.
        	Data.Model.ProcessIdentifyGerm _ProcessIdentifyGerm = SqlMapper.QueryForObject<Data.Model.ProcessIdentifyGerm>("ProcessIdentifyGerm.SearchSingleProcessIdentifyGerm", Id);
            return _ProcessIdentifyGerm;
        }
        
        /// <summary>
        /// 根据条件搜索大小写
        /// </summary>
        /// <param name="_ProcessIdentifyGerm">ProcessIdentifyGerm</param>
        /// <returns>List<PageKey></returns>
        public IList<PageKey> SearchProcessIdentifyGermByWhere(Data.Model.ProcessIdentifyGerm _ProcessIdentifyGerm)
        {
			// The model instance is the filter, and rows return as PageKey values rather than full
			// records.
			IList<PageKey> _ProcessIdentifyGermList = SqlMapper.QueryForList<PageKey>("ProcessIdentifyGerm.SearchProcessIdentifyGermByWhere",_ProcessIdentifyGerm);
            return _ProcessIdentifyGermList;
        }
        
        /// <summary>
        /// 根据条件搜索大小写
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>List<Data.Model.ProcessIdentifyGerm></returns>
        public IList<Data.Model.ProcessIdentifyGerm> SearchProcessIdentifyGermByContent(IList<Int64> Ids)
        {
			// Passes the Id list unchanged; nothing here guards against an empty or null list.
			IList<Data.Model.ProcessIdentifyGerm> _ProcessIdentifyGermList = SqlMapper.QueryForList<Data.Model.ProcessIdentifyGerm>("ProcessIdentifyGerm.SearchProcessIdentifyGermByContent",Ids);
            return _ProcessIdentifyGermList;
        }

        /// <summary>
        /// 根据Id更新大小写  
        /// </summary>
        /// <param name="_ProcessIdentifyGerm">ProcessIdentifyGerm</param>
        /// <returns>int</returns>
        public int UpdateProcessIdentifyGerm(Data.Model.ProcessIdentifyGerm _ProcessIdentifyGerm)
        {
            // Returns the number of rows Update reports as affected, so 0 means nothing changed.
            return SqlMapper.Update("ProcessIdentifyGerm.UpdateProcessIdentifyGerm", _ProcessIdentifyGerm);
        }
        
        /// <summary>
        /// 新增大小写
        /// </summary>
        /// <param name="_ProcessIdentifyGerm">_ProcessIdentifyGerm</param>
        public void InsertProcessIdentifyGerm(Data.Model.ProcessIdentifyGerm _ProcessIdentifyGerm)
        {
            // The Insert result is discarded. The transactional update instead reads Id back from
            // the model after the same statement runs.
            SqlMapper.Insert("ProcessIdentifyGerm.InsertProcessIdentifyGerm", _ProcessIdentifyGerm);
        }
        
        /// <summary>
        /// 根据Ids统计大小写数量
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>int</returns>
        public int SearchProcessIdentifyGermCount(IList<Int64> Ids)
        {
            // The transactional update reuses this count with a one-element list to confirm a
            // freshly inserted row.
            return SqlMapper.QueryForObject<int>("ProcessIdentifyGerm.SearchProcessIdentifyGermCount", Ids);
        }
        
        /// <summary>
        /// 根据Ids搜索大小写
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>List<Data.Model.ProcessIdentifyGerm></returns>
        public IList<Data.Model.ProcessIdentifyGerm> SearchProcessIdentifyGermById(IList<Int64> Ids)
        {
			// Returns full records for the listed Ids, for example after
			// SearchProcessIdentifyGermByWhere has produced keys.
			IList<Data.Model.ProcessIdentifyGerm> _ProcessIdentifyGermList = SqlMapper.QueryForList<Data.Model.ProcessIdentifyGerm>("ProcessIdentifyGerm.SearchProcessIdentifyGermById",Ids);
            return _ProcessIdentifyGermList;
        }
        
        
        /// <summary>
        /// 根据条件检查大小写是否存在
        /// </summary>
        /// <param name="Id"> Id</param><param name="ReportProcessId"> ReportProcessId</param><param name="MicrobeGermId"> MicrobeGermId</param><param name="FlagRetest"> FlagRetest</param>
        /// <returns>数量</returns>
        public int CheckProcessIdentifyGermExists(long Id, long ReportProcessId, long MicrobeGermId, IList<short> FlagRetest ) {
            // MicrobeGermId is a single value, while FlagRetest is a list. Key spelling must match
            // the statement's parameter names, because a mismatch only shows up at run time.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportProcessId", ReportProcessId);
            param.Add("MicrobeGermId", MicrobeGermId);
            param.Add("FlagRetest", FlagRetest);

            // The result is a row count rather than a bool.
            return SqlMapper.QueryForObject<int>("ProcessIdentifyGerm.CheckProcessIdentifyGermExists", param);
        }
        
        /// <summary>
        /// 根据条件获取大小写信息
        /// </summary>
        /// <param name="Id"> Id</param><param name="ReportProcessId"> ReportProcessId</param><param name="MicrobeGermId"> MicrobeGermId</param><param name="FlagRetest"> FlagRetest</param>
        /// <returns>List<Data.Model.ProcessIdentifyGerm></returns>
        public IList<Data.Model.ProcessIdentifyGerm> GetProcessIdentifyGermInfo(long Id, long ReportProcessId, long MicrobeGermId, IList<short> FlagRetest)
        {
            // Builds the same four-key map as the exists check, but returns the matching rows.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportProcessId", ReportProcessId);
            param.Add("MicrobeGermId", MicrobeGermId);
            param.Add("FlagRetest", FlagRetest);

            IList<Data.Model.ProcessIdentifyGerm> _ProcessIdentifyGermList = SqlMapper.QueryForList<Data.Model.ProcessIdentifyGerm>("ProcessIdentifyGerm.GetProcessIdentifyGermInfo",param);
            return _ProcessIdentifyGermList;
        }
        
        /// <summary>
        /// 获取某时间范围内的所有大小写信息
        /// </summary>
        /// <param name="TimeLimit"> Id</param>
        /// <returns></returns>
        public IList<Data.Model.GetProcessIdentifyGermAllInfo> GetProcessIdentifyGermAllInfo(string TimeLimit, long ReportProcessId)
        {
            // TimeLimit stays a string here, so its format is settled between the caller and the
            // mapped statement.
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ReportProcessId", ReportProcessId);
            // Rows map to GetProcessIdentifyGermAllInfo rather than ProcessIdentifyGerm.
            IList<Data.Model.GetProcessIdentifyGermAllInfo> _ProcessIdentifyGermList = SqlMapper.QueryForList<Data.Model.GetProcessIdentifyGermAllInfo>("ProcessIdentifyGerm.GetProcessIdentifyGermAllInfo", param);
            return _ProcessIdentifyGermList;
        }


        /// <summary>
        /// 更新大小写
        /// </summary>
        /// <param name="_ProcessIdentifyGerm">ProcessIdentifyGerm</param>
        /// <returns>int</returns>
        public int UpdateProcessIdentifyGerm(long OldId, Data.Model.ProcessIdentifyGerm _ProcessIdentifyGerm, Data.Model.ProcessIdentifyGermLog _ProcessIdentifyGermLog)
        {
            // Result codes: 1 means committed, -2 means the old log status update failed, -3 means
            // the log insert check failed, -4 means the record insert check failed, and -1 means
            // an exception occurred. After the first failure, later steps are skipped.
            ISqlMapSession session = null;
            ISqlMapper _sqlMapper = SqlMapper;
            short retResult = 1;
            int tempResult = 0;

            // A connection is opened by BeginTransaction only when no local session exists;
            // otherwise the existing session is used.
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
                // Skipped when OldId is -1 or 0. For example, OldId 7 requires the status update
                // to affect exactly one row, or the transaction is rolled back with -2.
                if (retResult.Equals(1) && !OldId.Equals(-1L) && !OldId.Equals(0L))//-1为特殊情况
                {
                    tempResult = 0;
                    tempResult = _sqlMapper.Update("ProcessIdentifyGermLog.UpdateProcessIdentifyGermLogStatus0", OldId);
                    //状态未改变则回滚
                    if (!tempResult.Equals(1))
                    {
                        // Rolls back but keeps the connection open, because the argument is false;
                        // the finally block still completes the session.
                        session.RollBackTransaction(false);
                        retResult = -2;
                    }
                }
                if (retResult.Equals(1))
                {
                    tempResult = 0;
                    // The new log is inserted, then counted by the Id now held on the log object,
                    // and exactly one row must match or the code becomes -3.
                    _sqlMapper.Insert("ProcessIdentifyGermLog.InsertProcessIdentifyGermLog", _ProcessIdentifyGermLog);
                    IList<long> _ProcessIdentifyGermLogIdList = new List<long>();
                    _ProcessIdentifyGermLogIdList.Add(_ProcessIdentifyGermLog.Id);
                    tempResult = _sqlMapper.QueryForObject<int>("ProcessIdentifyGermLog.SearchProcessIdentifyGermLogCount", _ProcessIdentifyGermLogIdList);
                    if (!tempResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        retResult = -3;
                    }
                }

                if (retResult.Equals(1))
                {
                    tempResult = 0;
                    // The record is inserted only after its log row is confirmed, and a count
                    // other than 1 by its Id rolls everything back with -4.
                    _sqlMapper.Insert("ProcessIdentifyGerm.InsertProcessIdentifyGerm", _ProcessIdentifyGerm);
                    IList<long> _ProcessIdentifyGermIdList = new List<long>();
                    _ProcessIdentifyGermIdList.Add(_ProcessIdentifyGerm.Id);
                    tempResult = _sqlMapper.QueryForObject<int>("ProcessIdentifyGerm.SearchProcessIdentifyGermCount", _ProcessIdentifyGermIdList);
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
                // Any thrown exception rolls back the whole transaction and is turned into -1, not
                // rethrown.
                session.RollBackTransaction(false);
                retResult = -1;
            }
            finally
            {
                // Runs after commit, after a step rollback and after an exception alike.
                session.Complete();
            }
            // Widens the short code to int for the caller.
            return retResult;
        }
    }
}
