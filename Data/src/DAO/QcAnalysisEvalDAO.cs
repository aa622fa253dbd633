/*
 * Stores and queries QcAnalysisEval rows via the iBATIS mapper configured by SqlMap.config, with
 * each method mapping onto one named statement. Single-row helpers return the mapper's result or
 * affected row count without checking it. The list overload of InsertQcAnalysisEval wraps a batch
 * of inserts in one transaction and verifies them by counting the inserted ids. It signals the
 * outcome with a code instead of an exception. The machine and item lookups build a Hashtable of
 * named parameters and add a TimeLimit derived from BeginTime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
    /// <summary>
    /// QcAnalysisEvalDAO 的摘要描述。
    /// </summary>
    public class QcAnalysisEvalDAO : BaseIBatisDao
    {
        /// <summary cref="QcAnalysisEvalDAO">
        /// QcAnalysisEvalDAO 建構
        /// </summary>
        public QcAnalysisEvalDAO() : base("SqlMap.config")
        {
        }
        /// <summary cref="SearchSingleQcAnalysisEval">
        /// QcAnalysisEval 單筆查詢
        /// </summary>
        /// <Inputs>字段 Id</Inputs>
        public QcAnalysisEval SearchSingleQcAnalysisEval(Int64 Id)
        {
            // Returns the mapper's result for the Id as is, including its result when no row
            // matches.
            QcAnalysisEval _QcAnalysisEval  = SqlMapper.QueryForObject<QcAnalysisEval>("QcAnalysisEval.SearchSingleQcAnalysisEval",Id);
            return _QcAnalysisEval;
        }

        /// <summary cref="SearchQcAnalysisEvalByWhere">
        /// QcAnalysisEval 搜尋
        /// </summary>
        /// <Inputs>QcAnalysisEval</Inputs>
        public IList<PageKey> SearchQcAnalysisEvalByWhere(QcAnalysisEval _QcAnalysisEval)
        {
            // Filters by the fields set on the passed entity and returns PageKey rows only, not
            // full evaluation records.
            IList<PageKey> QcAnalysisEval = SqlMapper.QueryForList<PageKey>("QcAnalysisEval.SearchQcAnalysisEvalByWhere",
                                                  _QcAnalysisEval);

            return QcAnalysisEval;
        }


        /// <summary cref="SearchQcAnalysisEvalByContent">
        /// QcAnalysisEval 搜尋
        /// </summary>
        /// <Inputs>Ids</Inputs>
        public IList<QcAnalysisEval> SearchQcAnalysisEvalByContent(IList<Int64> Ids)
        {
            // The id list goes to the statement as one parameter object, and the statement decides
            // how it is expanded.
            IList<QcAnalysisEval> QcAnalysisEval = SqlMapper.QueryForList<QcAnalysisEval>("QcAnalysisEval.SearchQcAnalysisEvalByContent",Ids);

            return QcAnalysisEval;
        }


        /// <summary cref="UpdateQcAnalysisEval">
        /// QcAnalysisEval 更新
        /// </summary>
        /// <Inputs>QcAnalysisEval</Inputs>
        public int UpdateQcAnalysisEval(QcAnalysisEval _QcAnalysisEval)
        {
            // The affected row count is returned for the caller to interpret; nothing here checks
            // it.
            int rowsAffected = SqlMapper.Update("QcAnalysisEval.UpdateQcAnalysisEval", _QcAnalysisEval);

            return rowsAffected;
        }

        /// <summary cref="InsertQcAnalysisEval">
        /// QcAnalysisEval 新增
        /// </summary>
        /// <Inputs>QcAnalysisEval</Inputs>
        public void InsertQcAnalysisEval(QcAnalysisEval _QcAnalysisEval)
        {
            // A single-row insert with no transaction of its own and no result; the list overload
            // below adds transaction handling and count verification.
            SqlMapper.Insert("QcAnalysisEval.InsertQcAnalysisEval", _QcAnalysisEval);
        }

        /// <summary cref="SearchQcAnalysisEvalCount">
        /// QcAnalysisEvalCount
        /// </summary>
        /// <Inputs>Ids</Inputs>
        public int SearchQcAnalysisEvalCount(IList<Int64> Ids)
        {
            // Counts the rows matching the ids; the list overload of InsertQcAnalysisEval compares
            // this figure with its batch size.
            int rowsAffected = SqlMapper.QueryForObject<int>("QcAnalysisEval.SearchQcAnalysisEvalCount",
                                                  Ids);

            return rowsAffected;
        }

        /// <summary cref="SearchQcAnalysisEvalById">
        /// QcAnalysisEval 搜尋
        /// </summary>
        /// <Inputs>Ids</Inputs>
        public IList<QcAnalysisEval> SearchQcAnalysisEvalById(IList<Int64> Ids)
        {
            IList<QcAnalysisEval> QcAnalysisEval = SqlMapper.QueryForList<QcAnalysisEval>("QcAnalysisEval.SearchQcAnalysisEvalById",
                                                  Ids);

            return QcAnalysisEval;
        }

        /// <summary cref="CheckQcAnalysisEvalExists">
        /// QcAnalysisEvalExists
        /// </summary>
        /// <Inputs>Id, OperaId, OperaDepId, EvalId, MachineId, ReagentId, ItemId</Inputs>
        public int CheckQcAnalysisEvalExists(Int64 Id, Int64 OperaId, IList<int> OperaDepId, Int64 EvalId, IList<int> MachineId, Int64 ReagentId, IList<int> ItemId)
        {
            // Named parameters for the existence check, read by key in the statement. The
            // department, machine and item filters are lists; the other ids are single values.
            System.Collections.IDictionary _params = new System.Collections.Hashtable();
            _params.Add("Id", Id);
            _params.Add("OperaId", OperaId);
            _params.Add("OperaDepId", OperaDepId);
            _params.Add("EvalId", EvalId);
            _params.Add("MachineId", MachineId);
            _params.Add("ReagentId", ReagentId);
            _params.Add("ItemId", ItemId);
            int rowsAffected = SqlMapper.QueryForObject<int>("QcAnalysisEval.CheckQcAnalysisEvalExists",
                                                  _params);

            return rowsAffected;
        }


        /// <summary cref="GetInfoByMachineItem">
        /// GetInfoByMachineItem
        /// </summary>
        /// <Inputs>ReagentId,MachineId,ItemId,BeginTime,EndTime</Inputs>
        public IList<QcAnalysisEval> GetInfoByMachineItem(IList<Int64> ReagentId, int MachineId, int ItemId, string BeginTime, string EndTime)
        {
            // ReagentId is a list, so several reagents can be matched for one machine and item;
            // TimeLimit is added from BeginTime further down.
            System.Collections.IDictionary _params = new System.Collections.Hashtable();
            _params.Add("MachineId", MachineId);
            _params.Add("ItemId", ItemId);
            _params.Add("BeginTime", BeginTime);
            _params.Add("EndTime", EndTime);
            _params.Add("ReagentId", ReagentId);
            string TimeLimit = Util.GetTimeLimit(BeginTime);
            _params.Add("TimeLimit", TimeLimit);
            IList<QcAnalysisEval> Result = SqlMapper.QueryForList<QcAnalysisEval>("QcAnalysisEval.GetInfoByMachineItem",
                                                  _params);

            return Result;
        }


        /// <summary cref="GetSimpleInfoByMachineItem">
        /// GetSimpleInfoByMachineItem
        /// </summary>
        /// <Inputs>ReagentId,MachineId,ItemId,BeginTime,EndTime</Inputs>
        public IList<GetSimpleInfoByMachineItem> GetSimpleInfoByMachineItem(IList<Int64> ReagentId, int MachineId, int ItemId, string BeginTime, string EndTime)
        {
            // Takes the same parameters as GetInfoByMachineItem but runs a separate statement that
            // yields GetSimpleInfoByMachineItem rows.
            System.Collections.IDictionary _params = new System.Collections.Hashtable();
            _params.Add("MachineId", MachineId);
            _params.Add("ItemId", ItemId);
            _params.Add("BeginTime", BeginTime);
            _params.Add("EndTime", EndTime);
            _params.Add("ReagentId", ReagentId);
            // TimeLimit comes from BeginTime alone via Util.GetTimeLimit and is sent beside both
            // raw times.
            string TimeLimit = Util.GetTimeLimit(BeginTime);
            _params.Add("TimeLimit", TimeLimit);
            IList<GetSimpleInfoByMachineItem> Result = SqlMapper.QueryForList<GetSimpleInfoByMachineItem>("QcAnalysisEval.GetSimpleInfoByMachineItem",
                                                  _params);

            return Result;
        }

        /// <summary cref="InsertQcAnalysisEval">
        /// QcAnalysisEval
        /// </summary>
        /// <Inputs>IList<QcAnalysisEval> listQcAnalysisEval</Inputs>
        public Int16 InsertQcAnalysisEval(IList<QcAnalysisEval> listQcAnalysisEval)
        {
            // Result codes: 1 for success or an empty list, -2 when the count after inserting does
            // not match the list size, and -1 for any exception.
            Int16 iSearched = 1;
            Int32 iCount = 0;
            IBatisNet.DataMapper.ISqlMapper sqlMap = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession sqlMapsession;
            // A new connection is opened for the transaction only when the mapper has no local
            // session; otherwise the current session's connection is reused.
            if (sqlMap.LocalSession == null)
            {
                sqlMapsession = sqlMap.BeginTransaction(true);
            }
            else
            {
                sqlMapsession = sqlMap.BeginTransaction(false);
            }
            try
            {
                //插入QcAnalysisEval
                if (iSearched.Equals(1) && listQcAnalysisEval.Count > 0)
                {
                    iCount = 0;
                    // Each item is inserted in turn and then counted by the Id values the items
                    // hold afterwards. Example: 5 items followed by a count of 4 rolls back all
                    // five inserts and returns -2.
                    foreach (var item in listQcAnalysisEval)
                    {
                        sqlMap.Insert("QcAnalysisEval.InsertQcAnalysisEval", item);
                    }
                    IList<Int64> listId = listQcAnalysisEval.Select(key => key.Id).ToList();
                    iCount = sqlMap.QueryForObject<int>("QcAnalysisEval.SearchQcAnalysisEvalCount", listId);
                    if (!iCount.Equals(listQcAnalysisEval.Count))
                    {
                        sqlMapsession.RollBackTransaction(false);
                        iSearched = -2;
                    }
                }

                // An empty list skips the insert block and still reaches this commit, returning 1.
                if (iSearched.Equals(1))
                {
                    sqlMapsession.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // A null list throws inside the try and ends here as -1 after the rollback.
                sqlMapsession.RollBackTransaction(false);
                iSearched = -1;
            }
            finally
            {
                // Complete ends the session on every path.
                sqlMapsession.Complete();
            }
            return iSearched;
        }


        /// <summary cref="DelQcAnalysisEvalById">
        /// DelQcAnalysisEvalById
        /// </summary>
        /// <Inputs>Id</Inputs>
        public int DelQcAnalysisEvalById(Int64 Id)
        {
            // Deletes outside any transaction and returns the row count unchecked, so zero means
            // no row had that Id.
            int rowsAffected = SqlMapper.Delete("QcAnalysisEval.DelQcAnalysisEvalById",Id);
            return rowsAffected;
        }
    }
}
