/*
 * Reads and writes MachineScope rows through "MachineScope.<name>" statements in the
 * "SqlMap.config" iBatis setup. Most methods forward one argument or a small Hashtable of filters
 * to the inherited SqlMapper. The two save methods open or join a session with BeginTransaction
 * and write a batch of entities. They then verify the batch by counting stored rows for the
 * entities' Ids, committing only when that count equals the batch size and otherwise rolling back
 * and returning -1. Both call Complete in a finally block, so the session is released on every
 * path, including a caught exception.
 */
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;
namespace Data.DAO
{
    /// <summary>
    /// MachineScope dao
    /// </summary>
    public class MachineScopeDAO : Common.BaseIBatisDao
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public MachineScopeDAO()
            : base("SqlMap.config") { }

        #region 获取MachineScope列表
        /// <summary>
        /// 获取MachineScope列表
        /// </summary>
        /// <returns>MachineScope</returns>
        public IList<Model.MachineScope> SearchMachineScope()
        {
            // A null parameter object is passed, so the statement takes no input and the list
            // holds whatever it selects.
            return SqlMapper.QueryForList<Model.MachineScope>("MachineScope.SearchMachineScope", null);
        }
        #endregion

        #region 根据查询条件查询
        /// <summary>
        /// 根据查询条件查询
        /// </summary>
        /// <param name="_MachineScope"></param>
        /// <returns></returns>
        public IList<Common.PageKey> SearchMachineScopeByWhere(Model.MachineScope _MachineScope)
        {
            // Returns PageKey rows for the filters set on the entity. Full rows come from
            // SearchMachineScopeByContent, which maps them to MachineScopeInfo.
            return SqlMapper.QueryForList<Common.PageKey>("MachineScope.SearchMachineScopeByWhere", _MachineScope);
        }
        #endregion

        #region 获取MachineScope列表数据
        /// <summary>
        /// 获取MachineScope列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MachineScopeInfo> SearchMachineScopeByContent(IList<long> Ids)
        {
            // Maps results to MachineScopeInfo, not MachineScope, so the statement's columns must
            // fit that model.
            return SqlMapper.QueryForList<Model.MachineScopeInfo>("MachineScope.SearchMachineScopeByContent", Ids);
        }
        #endregion

        #region 更新MachineScope
        /// <summary>
        /// 更新MachineScope
        /// </summary>
        /// <param name="_MachineScope">MachineScope实体</param>
        /// <returns>int</returns>
        public int UpdateMachineScope(Model.MachineScope _MachineScope)
        {
            // Returns the number of rows the update affected.
            return SqlMapper.Update("MachineScope.UpdateMachineScope", _MachineScope);
        }
        #endregion

        #region 新建MachineScope
        /// <summary>
        /// 新建MachineScope
        /// </summary>
        /// <param name="_MachineScope">MachineScope实体</param>
        public void InsertMachineScope(Model.MachineScope _MachineScope)
        {
            // SaveItemScope and SynchItemScope reuse this same statement for each batch entry.
            SqlMapper.Insert("MachineScope.InsertMachineScope", _MachineScope);
        }
        #endregion

        #region
        /// <summary>
        /// 根据查询条件查询 查询机器结果明细
        /// </summary>
        /// <param name="_MachineScope"></param>
        /// <returns></returns>
        public IList<Model.MachineScopeInfo> SearchMachineScopeInfoList(Model.MachineScope _MachineScope)
        {
            // The entity serves as the filter, and results map to MachineScopeInfo as in
            // SearchMachineScopeByContent.
            return SqlMapper.QueryForList<Model.MachineScopeInfo>("MachineScope.SearchMachineScopeInfoList", _MachineScope); ;
        }
        #endregion

        #region
        /// <summary>
        /// 根据查询条件查询 查询机器范围按年龄
        /// </summary>
        /// <returns></returns>
        public IList<Model.SearchMachineScopeAge> SearchMachineScopeAge(int MachineId = -1, int SampleId = -1, int SampleFomartId = -1, int ItemId = -1)
        {
            // Each filter defaults to -1 when the caller leaves it out. That -1 reaches the
            // statement unchanged, so the mapped SQL decides how it is treated.
            IDictionary Pram = new Hashtable();
            Pram.Add("MachineId", MachineId);
            Pram.Add("SampleId", SampleId);
            Pram.Add("SampleFomartId", SampleFomartId);
            Pram.Add("ItemId", ItemId);
            IList<Model.SearchMachineScopeAge> ResultList;
            // 注：根据机器查询记录
            ResultList = SqlMapper.QueryForList<Model.SearchMachineScopeAge>("MachineScope.SearchMachineScopeAge", Pram);

            // The list is returned exactly as the mapper produced it, with no filtering or
            // ordering added here.
            return ResultList;
        }
        #endregion

        #region 根据项目年龄查询机器范围
        /// <summary>
        /// 根据项目年龄查询机器范围
        /// </summary>
        /// <param name="MahcineId"></param>
        /// <param name="ItemId"></param>
        /// <param name="AgeId"></param>
        /// <param name="SampleId"></param>
        /// <returns></returns>
        public IList<Model.MachineScope> SearchMachineScopeAgeMachineIdItemId(int MahcineId, long ItemId, long AgeId, long SampleId)
        {
            // The argument MahcineId is stored under the key "MachineId", the name the statement
            // reads. ItemId, AgeId and SampleId are boxed as long.
            Hashtable HashPras = new Hashtable();
            HashPras.Add("MachineId", MahcineId);
            HashPras.Add("ItemId", ItemId);
            HashPras.Add("AgeId", AgeId);
            HashPras.Add("SampleId", SampleId);
            IList<Model.MachineScope> ResultList;
            // 注：根据机器查询记录
            ResultList = SqlMapper.QueryForList<Model.MachineScope>("MachineScope.SearchMachineScopeAgeMachineIdItemId", HashPras);

            return ResultList;
        }
        #endregion

        #region
        /// <summary>
        /// 根据机器、项目查询 查询机器范围按年龄
        /// </summary>
        /// <returns></returns>
        public IList<Model.MachineScopeInfo> SearchMachineScopeList(int MahcineId, long ItemId)
        {
            // Only machine and item filter this query, using the same key names as
            // SearchMachineScopeAgeMachineIdItemId.
            Hashtable HashPras = new Hashtable();
            HashPras.Add("MachineId", MahcineId);
            HashPras.Add("ItemId", ItemId);
            IList<Model.MachineScopeInfo> ResultList;
            // 注：根据机器查询记录
            ResultList = SqlMapper.QueryForList<Model.MachineScopeInfo>("MachineScope.SearchMachineScopeList", HashPras);

            return ResultList;
        }
        #endregion

        #region
        /// <summary>
        /// 根据项目查询项目量程
        /// </summary>
        /// <returns></returns>
        public IList<Model.SearchItemScopeInfo> ItemScopeSearch(int MachineId, int ItemId)
        {
            // Both ids are int here, whereas SearchMachineScopeList boxes ItemId as a long; the
            // statement receives whatever type is stored.
            Hashtable Pram = new Hashtable();
            Pram.Add("MachineId", MachineId);
            Pram.Add("ItemId", ItemId);
            // 注：根据机器查询记录
            return SqlMapper.QueryForList<Model.SearchItemScopeInfo>("MachineScope.ItemScopeSearch", Pram);
        }
        #endregion

        #region
        /// <summary>
        /// 保存项目量程
        /// </summary>
        public int SaveItemScope(IList<Model.MachineScope> _InsertMachineScope, long MachineId, long ItemId)
        {
            // Keeps the mapper in a local so every call below goes through the same instance and
            // its session.
            IBatisNet.DataMapper.ISqlMapper iBatisMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession sqlSession;
            int CountInsert = 0;
            short IfSuccess = 1;

            // When the mapper has no session, BeginTransaction(true) opens a new connection.
            // Otherwise BeginTransaction(false) begins on the connection of the existing session.
            if (iBatisMapper.LocalSession == null)
            {
                sqlSession = iBatisMapper.BeginTransaction(true);
            }
            else
            {
                sqlSession = iBatisMapper.BeginTransaction(false);
            }
            try
            {


                // The delete for this MachineId and ItemId runs first inside the transaction, so
                // the new list replaces the old range only if the whole save commits. An empty
                // list still runs this delete and then commits, which clears the range.
                Hashtable HashPras = new Hashtable();
                HashPras.Add("MachineId", MachineId);
                HashPras.Add("ItemId", ItemId);
                iBatisMapper.Delete("MachineScope.DeleteMachineScope", HashPras);
                // Each Id is read before its insert, so the count check works with the Id values
                // the caller put on the entities.
                IList<long> InsertMachineScope = new List<long>();
                if (_InsertMachineScope.Count > 0)
                {
                    foreach (Model.MachineScope _MachineScopeChild in _InsertMachineScope)
                    {
                        InsertMachineScope.Add(_MachineScopeChild.Id);
                        iBatisMapper.Insert("MachineScope.InsertMachineScope", _MachineScopeChild);
                    }
                    // Example: three entities are inserted and the count statement returns 2.
                    // Since 2 does not equal 3, the transaction is rolled back and IfSuccess
                    // becomes -1.
                    CountInsert = iBatisMapper.QueryForObject<int>("MachineScope.SearchMachineScopeCount", InsertMachineScope);
                    if (!CountInsert.Equals(_InsertMachineScope.Count))
                    {
                        sqlSession.RollBackTransaction(false);
                        IfSuccess = -1;
                    }
                }
                // 加入范围


                if (IfSuccess.Equals((short)1))
                {
                    // Commits only while IfSuccess is still 1. Passing false keeps the connection
                    // open so Complete in the finally block can release it.
                    sqlSession.CommitTransaction(false);
                }
            }
            catch (System.Exception)
            {
                // Any exception from the delete, an insert or the count lands here. It is rolled
                // back and reported as -1 instead of propagating.
                sqlSession.RollBackTransaction(false);
                IfSuccess = -1;
            }
            finally
            {
                // 释放当前线程所占用的资源
                sqlSession.Complete();
            }
            // The short flag widens to the int result: 1 after a commit, -1 after a mismatch or
            // exception.
            return IfSuccess;
        }
        #endregion

        #region
        /// <summary>
        /// 同步过来项目量程
        /// </summary>
        public int SynchItemScope(IList<Model.MachineScope> _InsertMachineScope)
        {
            // Follows the same steps as SaveItemScope without the delete, so synced entries are
            // added next to any existing rows.
            IBatisNet.DataMapper.ISqlMapper iBatisMapper = this.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession sqlSession;
            int CountInsert = 0;
            short IfSuccess = 1;

            if (iBatisMapper.LocalSession == null)
            {
                sqlSession = iBatisMapper.BeginTransaction(true);
            }
            else
            {
                sqlSession = iBatisMapper.BeginTransaction(false);
            }
            try
            {


                // 加入范围
                IList<long> InsertMachineScope = new List<long>();
                // An empty list skips the inserts and the count but still commits, returning 1.
                if (_InsertMachineScope.Count > 0)
                {
                    foreach (Model.MachineScope _MachineScopeChild in _InsertMachineScope)
                    {
                        InsertMachineScope.Add(_MachineScopeChild.Id);
                        iBatisMapper.Insert("MachineScope.InsertMachineScope", _MachineScopeChild);
                    }
                    // The count is checked against the batch size, as in SaveItemScope; a mismatch
                    // rolls back and yields -1.
                    CountInsert = iBatisMapper.QueryForObject<int>("MachineScope.SearchMachineScopeCount", InsertMachineScope);
                    if (!CountInsert.Equals(_InsertMachineScope.Count))
                    {
                        sqlSession.RollBackTransaction(false);
                        IfSuccess = -1;
                    }
                }
                // 加入范围


                if (IfSuccess.Equals((short)1))
                {
                    sqlSession.CommitTransaction(false);
                }
            }
            catch (System.Exception)
            {
                // Exceptions are swallowed after the rollback and reported as -1.
                sqlSession.RollBackTransaction(false);
                IfSuccess = -1;
            }
            finally
            {
                // 释放当前线程所占用的资源
                sqlSession.Complete();
            }
            // 1 means the batch was committed, and -1 means it was rolled back.
            return IfSuccess;
        }
        #endregion
    }
}
