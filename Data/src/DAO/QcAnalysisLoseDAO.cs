/*
 * Maps QcAnalysisLose reads and writes onto named iBATIS statements from SqlMap.config, one
 * statement per method. There are no transactions and no checks on what the mapper returns, so
 * interpreting counts and missing rows is left to callers. Queries with several filters pass a
 * Hashtable of named parameters. Unlike the sibling DAOs, the info query takes TimeLimit directly
 * from the caller instead of deriving it from a begin time.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// QcAnalysisLoseDAO 的摘要描述。
    /// </summary>
    public class QcAnalysisLoseDAO : BaseIBatisDao
    {
        /// <summary cref="QcAnalysisLoseDAO">
        /// QcAnalysisLoseDAO 建構
        /// </summary>
        public QcAnalysisLoseDAO() : base("SqlMap.config")
        {
        }
        /// <summary cref="SearchSingleQcAnalysisLose">
        /// QcAnalysisLose 單筆查詢
        /// </summary>
        /// <Inputs>字段 Id</Inputs>
        public QcAnalysisLose SearchSingleQcAnalysisLose(Int64 Id)
        {
            // Returns whatever the mapper yields for the Id, including its result when nothing
            // matches.
            QcAnalysisLose _QcAnalysisLose = SqlMapper.QueryForObject<QcAnalysisLose>("QcAnalysisLose.SearchSingleQcAnalysisLose", Id);
            return _QcAnalysisLose;
        }

        /// <summary cref="SearchQcAnalysisLoseByWhere">
        /// QcAnalysisLose 搜尋
        /// </summary>
        /// <Inputs>QcAnalysisLose</Inputs>
        public IList<PageKey> SearchQcAnalysisLoseByWhere(QcAnalysisLose _QcAnalysisLose)
        {
            // Filters by the fields set on the passed entity and returns PageKey rows, not full
            // records.
            IList<PageKey> QcAnalysisLose = SqlMapper.QueryForList<PageKey>("QcAnalysisLose.SearchQcAnalysisLoseByWhere",
                                                  _QcAnalysisLose);

            return QcAnalysisLose;
        }


        /// <summary cref="SearchQcAnalysisLoseByContent">
        /// QcAnalysisLose 搜尋
        /// </summary>
        /// <Inputs>Ids</Inputs>
        public IList<QcAnalysisLose> SearchQcAnalysisLoseByContent(IList<Int64> Ids)
        {
            // The whole id list is passed to the statement as one parameter object.
            IList<QcAnalysisLose> QcAnalysisLose = SqlMapper.QueryForList<QcAnalysisLose>("QcAnalysisLose.SearchQcAnalysisLoseByContent", Ids);

            return QcAnalysisLose;
        }


        /// <summary cref="UpdateQcAnalysisLose">
        /// QcAnalysisLose 更新
        /// </summary>
        /// <Inputs>QcAnalysisLose</Inputs>
        public int UpdateQcAnalysisLose(QcAnalysisLose _QcAnalysisLose)
        {
            // The affected row count is returned without interpretation.
            int rowsAffected = SqlMapper.Update("QcAnalysisLose.UpdateQcAnalysisLose", _QcAnalysisLose);

            return rowsAffected;
        }

        /// <summary cref="InsertQcAnalysisLose">
        /// QcAnalysisLose 新增
        /// </summary>
        /// <Inputs>QcAnalysisLose</Inputs>
        public void InsertQcAnalysisLose(QcAnalysisLose _QcAnalysisLose)
        {
            // The value returned by Insert is discarded, so the caller learns of failures only
            // through exceptions.
            SqlMapper.Insert("QcAnalysisLose.InsertQcAnalysisLose", _QcAnalysisLose);
        }

        /// <summary cref="SearchQcAnalysisLoseCount">
        /// QcAnalysisLoseCount
        /// </summary>
        /// <Inputs>Ids</Inputs>
        public int SearchQcAnalysisLoseCount(IList<Int64> Ids)
        {
            // Counts the rows matching the given ids.
            int rowsAffected = SqlMapper.QueryForObject<int>("QcAnalysisLose.SearchQcAnalysisLoseCount",
                                                  Ids);

            return rowsAffected;
        }

        /// <summary cref="SearchQcAnalysisLoseById">
        /// QcAnalysisLose 搜尋
        /// </summary>
        /// <Inputs>Ids</Inputs>
        public IList<QcAnalysisLose> SearchQcAnalysisLoseById(IList<Int64> Ids)
        {
            IList<QcAnalysisLose> QcAnalysisLose = SqlMapper.QueryForList<QcAnalysisLose>("QcAnalysisLose.SearchQcAnalysisLoseById",
                                                  Ids);

            return QcAnalysisLose;
        }

        /// <summary cref="CheckQcAnalysisLoseExists">
        /// QcAnalysisLoseExists
        /// </summary>
        /// <Inputs>Id, OperaId, OperaDepId, PointId</Inputs>
        public int CheckQcAnalysisLoseExists(Int64 Id, Int64 OperaId, IList<int> OperaDepId, Int64 PointId)
        {
            // Named parameters read by key in the mapped statement. OperaDepId is the only list,
            // and each key is added once because Hashtable.Add rejects duplicates.
            System.Collections.IDictionary _params = new System.Collections.Hashtable();
            _params.Add("Id", Id);
            _params.Add("OperaId", OperaId);
            _params.Add("OperaDepId", OperaDepId);
            _params.Add("PointId", PointId);
            int rowsAffected = SqlMapper.QueryForObject<int>("QcAnalysisLose.CheckQcAnalysisLoseExists", _params);
            return rowsAffected;
        }


        /// <summary cref="GetQcAnalysisLoseInfo">
        /// GetQcAnalysisLoseInfo
        /// </summary>
        /// <Inputs>Id,OperaId,OperaDepId,PointId,TimeLimit</Inputs>
        public IList<QcAnalysisLose> GetQcAnalysisLoseInfo(Int64 Id, Int64 OperaId, IList<int> OperaDepId, Int64 PointId, string TimeLimit)
        {
            // Uses the same keys as the existence check plus TimeLimit, which the caller supplies
            // directly and which is passed through without any processing here.
            System.Collections.IDictionary _params = new System.Collections.Hashtable();
            _params.Add("Id", Id);
            _params.Add("OperaId", OperaId);
            _params.Add("OperaDepId", OperaDepId);
            _params.Add("PointId", PointId);
            _params.Add("TimeLimit", TimeLimit);

            IList<QcAnalysisLose> Result = SqlMapper.QueryForList<QcAnalysisLose>("QcAnalysisLose.GetQcAnalysisLoseInfo",
                                                  _params);

            return Result;
        }
    }
}
