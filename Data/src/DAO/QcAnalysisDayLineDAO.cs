/*
 * Reads and writes QcAnalysisDayLine rows through the iBATIS mapper from SqlMap.config, each
 * public method forwarding its arguments to one mapped statement. Filtered lookups bundle their
 * arguments into a Hashtable of named parameters and add a TimeLimit derived from BeginTime by
 * Util.GetTimeLimit. UpdateInfo is the one multi-step method. Inside a single transaction it may
 * delete one day line, insert another and update a third, in that order, and it returns a code
 * rather than throwing. Its update step uses the same mapped statement as UpdateQcAnalysisDayLine
 * and QcAnalysisCheckDAO.Check, so changing that statement affects all three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// QcAnalysisDayLineDAO 的摘要描述。
    /// </summary>
    public class QcAnalysisDayLineDAO : BaseIBatisDao
    {
        /// <summary cref="QcAnalysisDayLineDAO">
        /// QcAnalysisDayLineDAO 建構
        /// </summary>
        public QcAnalysisDayLineDAO() : base("SqlMap.config")
        {
        }
        /// <summary cref="SearchSingleQcAnalysisDayLine">
        /// QcAnalysisDayLine 單筆查詢
        /// </summary>
        /// <Inputs>字段 Id</Inputs>
        public QcAnalysisDayLine SearchSingleQcAnalysisDayLine(Int64 Id)
        {
            // Hands back whatever the mapper returns for the Id, including its result when no row
            // matches.
            QcAnalysisDayLine _QcAnalysisDayLine  = SqlMapper.QueryForObject<QcAnalysisDayLine>("QcAnalysisDayLine.SearchSingleQcAnalysisDayLine",Id);
            return _QcAnalysisDayLine;
        }

        /// <summary cref="SearchQcAnalysisDayLineByWhere">
        /// QcAnalysisDayLine 搜尋
        /// </summary>
        /// <Inputs>QcAnalysisDayLine</Inputs>
        public IList<PageKey> SearchQcAnalysisDayLineByWhere(QcAnalysisDayLine _QcAnalysisDayLine)
        {
            // Filters by the fields set on the passed entity; only PageKey rows come back, not
            // full day lines.
            IList<PageKey> QcAnalysisDayLine = SqlMapper.QueryForList<PageKey>("QcAnalysisDayLine.SearchQcAnalysisDayLineByWhere",
                                                  _QcAnalysisDayLine);

            return QcAnalysisDayLine;
        }


        /// <summary cref="SearchQcAnalysisDayLineByContent">
        /// QcAnalysisDayLine 搜尋
        /// </summary>
        /// <Inputs>Ids</Inputs>
        public IList<QcAnalysisDayLine> SearchQcAnalysisDayLineByContent(IList<Int64> Ids)
        {
            // The id list is passed as a single parameter object, and the mapped statement defines
            // how it is expanded.
            IList<QcAnalysisDayLine> QcAnalysisDayLine = SqlMapper.QueryForList<QcAnalysisDayLine>("QcAnalysisDayLine.SearchQcAnalysisDayLineByContent",Ids);

            return QcAnalysisDayLine;
        }


        /// <summary cref="UpdateQcAnalysisDayLine">
        /// QcAnalysisDayLine 更新
        /// </summary>
        /// <Inputs>QcAnalysisDayLine</Inputs>
        public int UpdateQcAnalysisDayLine(QcAnalysisDayLine _QcAnalysisDayLine)
        {
            // The row count is returned unchecked here, whereas UpdateInfo treats anything other
            // than exactly 1 as a failure for the same statement.
            int rowsAffected = SqlMapper.Update("QcAnalysisDayLine.UpdateQcAnalysisDayLine", _QcAnalysisDayLine);

            return rowsAffected;
        }

        /// <summary cref="InsertQcAnalysisDayLine">
        /// QcAnalysisDayLine 新增
        /// </summary>
        /// <Inputs>QcAnalysisDayLine</Inputs>
        public void InsertQcAnalysisDayLine(QcAnalysisDayLine _QcAnalysisDayLine)
        {
            // The value returned by Insert is discarded, so the caller learns of problems only
            // through exceptions.
            SqlMapper.Insert("QcAnalysisDayLine.InsertQcAnalysisDayLine", _QcAnalysisDayLine);
        }

        /// <summary cref="SearchQcAnalysisDayLineCount">
        /// QcAnalysisDayLineCount
        /// </summary>
        /// <Inputs>Ids</Inputs>
        public int SearchQcAnalysisDayLineCount(IList<Int64> Ids)
        {
            // UpdateInfo runs this same count statement to confirm that the row it inserted
            // exists.
            int rowsAffected = SqlMapper.QueryForObject<int>("QcAnalysisDayLine.SearchQcAnalysisDayLineCount",
                                                  Ids);

            return rowsAffected;
        }

        /// <summary cref="SearchQcAnalysisDayLineById">
        /// QcAnalysisDayLine 搜尋
        /// </summary>
        /// <Inputs>Ids</Inputs>
        public IList<QcAnalysisDayLine> SearchQcAnalysisDayLineById(IList<Int64> Ids)
        {
            IList<QcAnalysisDayLine> QcAnalysisDayLine = SqlMapper.QueryForList<QcAnalysisDayLine>("QcAnalysisDayLine.SearchQcAnalysisDayLineById",
                                                  Ids);

            return QcAnalysisDayLine;
        }

        /// <summary cref="CheckQcAnalysisDayLineExists">
        /// QcAnalysisDayLineExists
        /// </summary>
        /// <Inputs>Id, MachineId, ReagentId, ItemId, LevelType, FlagMean, PointId</Inputs>
        public int CheckQcAnalysisDayLineExists(Int64 Id, IList<int> MachineId, Int64 ReagentId, IList<int> ItemId, IList<Int16> LevelType, IList<Int16> FlagMean, String PointId)
        {
            // Named parameters for the existence check. MachineId, ItemId, LevelType and FlagMean
            // are lists, ReagentId is a single value and PointId is a string, and the statement
            // receives them in exactly those shapes.
            System.Collections.IDictionary _params = new System.Collections.Hashtable();
            _params.Add("Id", Id);
            _params.Add("MachineId", MachineId);
            _params.Add("ReagentId", ReagentId);
            _params.Add("ItemId", ItemId);
            _params.Add("LevelType", LevelType);
            _params.Add("FlagMean", FlagMean);
            _params.Add("PointId", PointId);
            int rowsAffected = SqlMapper.QueryForObject<int>("QcAnalysisDayLine.CheckQcAnalysisDayLineExists",
                                                  _params);

            return rowsAffected;
        }


        /// <summary cref="GetDayLineInfo">
        /// GetDayLineInfo
        /// </summary>
        /// <Inputs>MachinId, ReagentId, ItemId, LevelType</Inputs>
        public IList<GetDayLineInfo> GetDayLineInfo(int MachineId, IList<Int64> ReagentId, int ItemId, int LevelType,
                                                            String BeginTime, String EndTime, Int16 Order=1, int TopNumber=-1)
        {
            // Order and TopNumber default to 1 and -1 and are always added to the parameters, so
            // the statement sees them even when the caller omits them.
            System.Collections.IDictionary _params = new System.Collections.Hashtable();
            _params.Add("MachineId", MachineId);
            _params.Add("ReagentId", ReagentId);
            _params.Add("ItemId", ItemId);
            _params.Add("LevelType", LevelType);

            _params.Add("BeginTime", BeginTime);
            _params.Add("EndTime", EndTime);
            _params.Add("Order", Order);
            _params.Add("TopNumber", TopNumber);

            // TimeLimit comes from BeginTime alone and is added beside the raw BeginTime and
            // EndTime.
            String TimeLimit = Util.GetTimeLimit(BeginTime);
            _params.Add("TimeLimit", TimeLimit);
            IList<GetDayLineInfo> Result = SqlMapper.QueryForList<GetDayLineInfo>("QcAnalysisDayLine.GetDayLineInfo",_params);
            return Result;
        }


        /// <summary cref="GetIdByMachineReagentItemLevelType">
        /// QcAnalysisDayLine 搜尋
        /// </summary>
        /// <Inputs>MachinId, ReagentId, ItemId, LevelType</Inputs>
        public QcAnalysisDayLine GetIdByMachineReagentItemLevelType(int MachineId, Int64 ReagentId, int ItemId, int LevelType,
                                                            String BeginTime, String EndTime)
        {
            // Unlike GetDayLineInfo, ReagentId here is a single value and the result is read with
            // QueryForObject as one day line rather than a list.
            System.Collections.IDictionary _params = new System.Collections.Hashtable();
            _params.Add("MachineId", MachineId);
            _params.Add("ReagentId", ReagentId);
            _params.Add("ItemId", ItemId);
            _params.Add("LevelType", LevelType);
            _params.Add("BeginTime", BeginTime);
            _params.Add("EndTime", EndTime);
            String TimeLimit = Util.GetTimeLimit(BeginTime);
            _params.Add("TimeLimit", TimeLimit);
            QcAnalysisDayLine QcAnalysisDayLine = SqlMapper.QueryForObject<QcAnalysisDayLine>("QcAnalysisDayLine.GetIdByMachineReagentItemLevelType", _params);

            return QcAnalysisDayLine;
        }

        /// <summary cref="DeleteById">
        /// DeleteById
        /// </summary>
        /// <Inputs>Id</Inputs>
        public int DeleteById(Int64 Id)
        {
            // Returns the deleted row count without checking it; UpdateInfo runs the same
            // statement and requires it to be exactly 1.
            int rowsAffected = SqlMapper.Delete("QcAnalysisDayLine.DeleteById", Id);

            return rowsAffected;
        }

        /// <summary cref="UpdateInfo">
        /// QcAnalysisDayLine 事务处理：删除、插入、更新
        /// </summary>
        /// <Outputs>Code</Outputs>
        public int UpdateInfo(Int64 DayLineId, QcAnalysisDayLine insertQcAnalysisDayLine, QcAnalysisDayLine updateQcAnalysisDayLine)
        {
            IBatisNet.DataMapper.ISqlMapper sqlMap = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession sqlMapsession;
            // iSearched carries the result: 1 for success; -1 when the delete did not remove
            // exactly one row or an exception occurred; -2 when the inserted row is not found by
            // its Id; -3 when the update did not affect exactly one row. It is held as Int16 but
            // returned as int.
            Int16 iSearched = (Int16)1;
            int iCount = 0;
            // Without a local session the transaction opens its own connection (true); otherwise
            // the connection of the existing session is reused (false).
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
                //删除DayLine
                if (iSearched.Equals(1) && !DayLineId.Equals(-1))
                {
                    iCount = 0;
                    iCount = sqlMap.Delete("QcAnalysisDayLine.DeleteById",DayLineId);
                    if (!iCount.Equals(1))
                    {
                        sqlMapsession.RollBackTransaction(false);
                        iSearched = -1;
                    }
                }
                // 插入DayLine
                if (iSearched.Equals(1) && insertQcAnalysisDayLine != null)
                {
                    iCount = 0;
                    // The count query uses the Id on the entity after Insert and must find exactly
                    // the one row just inserted.
                    sqlMap.Insert("QcAnalysisDayLine.InsertQcAnalysisDayLine", insertQcAnalysisDayLine);
                    IList<long> Ids = new List<long>();
                    Ids.Add(insertQcAnalysisDayLine.Id);
                    iCount = sqlMap.QueryForObject<int>("QcAnalysisDayLine.SearchQcAnalysisDayLineCount", Ids);
                    if (!iCount.Equals(Ids.Count))
                    {
                        sqlMapsession.RollBackTransaction(false);
                        iSearched = -2;
                    }
                }
                //更新PointId
                if (iSearched.Equals(1) && updateQcAnalysisDayLine != null)
                {
                    iCount = 0;
                    // Each step runs only while iSearched is still 1, so a failed delete or insert
                    // means this update never runs.
                    iCount = sqlMap.Update("QcAnalysisDayLine.UpdateQcAnalysisDayLine", updateQcAnalysisDayLine);
                    if (!iCount.Equals(1))
                    {
                        sqlMapsession.RollBackTransaction(false);
                        iSearched = -3;
                    }
                }
                // Every failing step has already rolled back, so commit is reached only when all
                // requested steps succeeded. If all three inputs are skipped, an empty transaction
                // is committed and 1 is returned.
                if (iSearched.Equals(1))
                {
                    sqlMapsession.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Exceptions roll back and share the code -1 with the delete-count failure, so
                // callers cannot tell the two apart.
                sqlMapsession.RollBackTransaction(false);
                iSearched = -1;
            }
            finally
            {
                // Complete ends the session on every path, after a commit, a rollback or an
                // exception.
                sqlMapsession.Complete();
            }
            return iSearched;
        }

        /// <summary cref="GetIdsByMachineIdReagentIdItemIdTime">
        /// GetIdsByMachineIdReagentIdItemIdTime
        /// </summary>
        /// <Inputs>MachineId, ReagentId, ItemId, BeginTime, EndTime</Inputs>
        public IList<Int64> GetIdsByMachineIdReagentIdItemIdTime(int MachineId, Int64 ReagentId, int ItemId, String BeginTime, String EndTime)
        {
            // Same named-parameter pattern as GetIdByMachineReagentItemLevelType, but it returns
            // only the Int64 ids of every matching day line.
            System.Collections.IDictionary _params = new System.Collections.Hashtable();
            _params.Add("MachineId", MachineId);
            _params.Add("ReagentId", ReagentId);
            _params.Add("ItemId", ItemId);
            _params.Add("BeginTime", BeginTime);
            _params.Add("EndTime", EndTime);
            String TimeLimit = Util.GetTimeLimit(BeginTime);
            _params.Add("TimeLimit", TimeLimit);
            IList<Int64> DayLineIds = SqlMapper.QueryForList<Int64>("QcAnalysisDayLine.GetIdsByMachineIdReagentIdItemIdTime",
                                                  _params);
            return DayLineIds;
        }
    }
}
