/*
 * Wraps the ProcessFinish mapped statements behind the shared SqlMapper. Most methods hand their
 * argument straight to one statement and return its result unchanged: single and list lookups, a
 * count, an update and an insert. The filtered methods first pack their arguments into a
 * Hashtable, whose keys must match the names the statements read. The three-argument
 * UpdateProcessFinish is the exception. It runs one transaction that updates the old
 * ProcessFinishLog row's status, inserts a new log row, then inserts a new ProcessFinish row,
 * checking each step and reporting the first failure as a negative code.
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
    /// ProcessFinish的DAO实现类
    /// </summary>
    public class ProcessFinishDAO : BaseIBatisDao 
    {
        /// <summary>
        /// 设置配置文件名称
        /// </summary>
        public ProcessFinishDAO()
            : base("SqlMap.config")
        {
        }
        
        /// <summary>
        /// 根据Id搜索大小写
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>Data.Model.ProcessFinish</returns>
        public Data.Model.ProcessFinish SearchSingleProcessFinish(Int64 Id)
        {
        	// The Id itself is the parameter object, so the statement receives a bare Int64 rather
        	// than a model or map.
        	Data.Model.ProcessFinish _ProcessFinish = SqlMapper.QueryForObject<Data.Model.ProcessFinish>("ProcessFinish.SearchSingleProcessFinish", Id);
            return _ProcessFinish;
        }
        
        /// <summary>
        /// 根据条件搜索大小写
        /// </summary>
        /// <param name="_ProcessFinish">ProcessFinish</param>
        /// <returns>List<PageKey></returns>
        public IList<PageKey> SearchProcessFinishByWhere(Data.Model.ProcessFinish _ProcessFinish)
        {
			// The model instance serves as the filter, and rows come back mapped to PageKey rather
			// than full ProcessFinish objects. Callers can then load full rows with
			// SearchProcessFinishById.
			IList<PageKey> _ProcessFinishList = SqlMapper.QueryForList<PageKey>("ProcessFinish.SearchProcessFinishByWhere",_ProcessFinish);
            return _ProcessFinishList;
        }
        
        /// <summary>
        /// 根据条件搜索大小写
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>List<Data.Model.ProcessFinish></returns>
        public IList<Data.Model.ProcessFinish> SearchProcessFinishByContent(IList<Int64> Ids)
        {
			// The whole Ids list is the parameter object; an empty or null list is passed on
			// unchanged, with no check here.
			IList<Data.Model.ProcessFinish> _ProcessFinishList = SqlMapper.QueryForList<Data.Model.ProcessFinish>("ProcessFinish.SearchProcessFinishByContent",Ids);
            return _ProcessFinishList;
        }

        /// <summary>
        /// 根据Id更新大小写  
        /// </summary>
        /// <param name="_ProcessFinish">ProcessFinish</param>
        /// <returns>int</returns>
        public int UpdateProcessFinish(Data.Model.ProcessFinish _ProcessFinish)
        {
            // Returns the affected-row count reported by Update, so 0 means nothing was changed.
            return SqlMapper.Update("ProcessFinish.UpdateProcessFinish", _ProcessFinish);
        }
        
        /// <summary>
        /// 新增大小写
        /// </summary>
        /// <param name="_ProcessFinish">_ProcessFinish</param>
        public void InsertProcessFinish(Data.Model.ProcessFinish _ProcessFinish)
        {
            // The result of Insert is discarded. The transactional UpdateProcessFinish below calls
            // the same statement and then reads Id back from the model to verify the row.
            SqlMapper.Insert("ProcessFinish.InsertProcessFinish", _ProcessFinish);
        }
        
        /// <summary>
        /// 根据Ids统计大小写数量
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>int</returns>
        public int SearchProcessFinishCount(IList<Int64> Ids)
        {
            // The transactional update reuses this count statement with a one-element list to
            // confirm that an insert produced exactly one row.
            return SqlMapper.QueryForObject<int>("ProcessFinish.SearchProcessFinishCount", Ids);
        }
        
        /// <summary>
        /// 根据Ids搜索大小写
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>List<Data.Model.ProcessFinish></returns>
        public IList<Data.Model.ProcessFinish> SearchProcessFinishById(IList<Int64> Ids)
        {
			IList<Data.Model.ProcessFinish> _ProcessFinishList = SqlMapper.QueryForList<Data.Model.ProcessFinish>("ProcessFinish.SearchProcessFinishById",Ids);
            return _ProcessFinishList;
        }
        
        
        /// <summary>
        /// 根据条件检查大小写是否存在
        /// </summary>
        /// <param name="Id"> Id</param>
        /// <param name="ReportProcessId"> ReportProcessId</param>
        /// <returns>数量</returns>
        public int CheckProcessFinishExists(long Id, long ReportProcessId) {
            // Hashtable keys must match the names the mapped statement reads; a misspelt key
            // surfaces only when the statement runs, not at compile time.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportProcessId", ReportProcessId);

            // Returns a count, not a bool, so callers decide what a non-zero value means.
            return SqlMapper.QueryForObject<int>("ProcessFinish.CheckProcessFinishExists", param);
        }
        
        /// <summary>
        /// 根据条件获取大小写信息
        /// </summary>
        /// <param name="Id"> Id</param>
        /// <param name="ReportProcessId"> ReportProcessId</param>
        /// <returns>List<Data.Model.ProcessFinish></returns>
        public IList<Data.Model.ProcessFinish> GetProcessFinishInfo(long Id, long ReportProcessId)
        {
            // Builds the same two-key map as CheckProcessFinishExists, but returns the matching
            // rows instead of their count.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportProcessId", ReportProcessId);

            IList<Data.Model.ProcessFinish> _ProcessFinishList = SqlMapper.QueryForList<Data.Model.ProcessFinish>("ProcessFinish.GetProcessFinishInfo",param);
            return _ProcessFinishList;
        }
        
        /// <summary>
        /// 获取某时间范围内的所有大小写信息
        /// </summary>
        /// <param name="TimeLimit"> Id</param>
        /// <returns>List<Data.Model.GetProcessFinishAllInfo></returns>
        public IList<Data.Model.GetProcessFinishAllInfo> GetProcessFinishAllInfo(string TimeLimit, long ReportProcessId)
        {
            // TimeLimit is passed through as a string, so any date formatting or parsing happens
            // in the caller or the mapped statement, not here.
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ReportProcessId", ReportProcessId);
            // Results map to GetProcessFinishAllInfo, a type separate from ProcessFinish.
            IList<Data.Model.GetProcessFinishAllInfo> _ProcessFinishList = SqlMapper.QueryForList<Data.Model.GetProcessFinishAllInfo>("ProcessFinish.GetProcessFinishAllInfo",param);
            return _ProcessFinishList;
        }

        /// <summary>
        /// 更新大小写
        /// </summary>
        /// <param name="_ProcessFinish">ProcessFinish</param>
        /// <returns>int</returns>
        public int UpdateProcessFinish(long OldId, Data.Model.ProcessFinish _ProcessFinish, Data.Model.ProcessFinishLog _ProcessFinishLog)
        {
            // retResult starts at 1, and the first failing step lowers it to a negative code: -2
            // for the old log status update, -3 for the log insert check, -4 for the ProcessFinish
            // insert check, -1 for any exception. Each later step runs only while the value is
            // still 1.
            ISqlMapSession session = null;
            ISqlMapper _sqlMapper = SqlMapper;
            short retResult = 1;
            int tempResult = 0;

            // The argument tells BeginTransaction whether to open a connection; it is true only
            // when no local session exists yet.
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
                // This step runs only for a real previous log Id; -1 and 0 skip it. With OldId 0,
                // the first save goes straight to the log insert. With OldId 5, the status update
                // must touch exactly one row; 0 rows or more than one both abort with -2.
                if (retResult.Equals(1) && !OldId.Equals(-1L) && !OldId.Equals(0))//-1为特殊情况
                {
                    tempResult = 0;
                    tempResult = _sqlMapper.Update("ProcessFinishLog.UpdateProcessFinishLogStatus0", OldId);
                    //状态未改变则回滚
                    if (!tempResult.Equals(1))
                    {
                        // Rolls back without closing the connection; the session still reaches
                        // Complete in the finally block.
                        session.RollBackTransaction(false);
                        retResult = -2;
                    }
                }

                if (retResult.Equals(1))
                {
                    tempResult = 0;
                    // The value returned by Insert is ignored. Success is judged by counting rows
                    // with the Id now on the log object, and that count must be exactly 1.
                    _sqlMapper.Insert("ProcessFinishLog.InsertProcessFinishLog", _ProcessFinishLog);
                    IList<long> _ProcessFinishLogIdList = new List<long>();
                    _ProcessFinishLogIdList.Add(_ProcessFinishLog.Id);
                    tempResult = _sqlMapper.QueryForObject<int>("ProcessFinishLog.SearchProcessFinishLogCount", _ProcessFinishLogIdList);
                    if (!tempResult.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        retResult = -3;
                    }
                }

                if (retResult.Equals(1))
                {
                    tempResult = 0;
                    // The main record is written only after its log row is confirmed, so a -3
                    // failure leaves no ProcessFinish row from this call.
                    _sqlMapper.Insert("ProcessFinish.InsertProcessFinish", _ProcessFinish);
                    IList<long> _ProcessFinishIdList = new List<long>();
                    _ProcessFinishIdList.Add(_ProcessFinish.Id);
                    tempResult = _sqlMapper.QueryForObject<int>("ProcessFinish.SearchProcessFinishCount", _ProcessFinishIdList);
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
                // An exception from any statement lands here: the transaction is rolled back and
                // -1 is returned, so callers see a code instead of the exception.
                session.RollBackTransaction(false);
                retResult = -1;
            }
            finally
            {
                // Runs on every path, whether commit, step rollback or exception.
                session.Complete();
            }
            // The short code widens to int; 1 means all steps ran and the transaction was
            // committed.
            return retResult;
        }
    }
}
