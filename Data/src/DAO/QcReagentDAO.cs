/*
 * Reads and writes QcReagent records through named statements on the inherited SqlMapper,
 * including linking one reagent to another through LastReagentId. Entity-shaped calls pass the
 * object or id straight to the mapper. Filtered queries build a Hashtable keyed by the statement's
 * parameter names, and several of them return PageKey rows. Each method is a single mapper call
 * and the class keeps no state.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class QcReagentDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the configuration file name to the base class that supplies SqlMapper.
        /// </summary>
        public QcReagentDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 查询单个QcReagent
        /// </summary>
        /// <param name="Id">获取条件</param>
        /// <returns>所有结果</returns>
        public QcReagent SearchSingleQcReagent(long Id)
        {
            // Returns null when no reagent has this id.
            QcReagent result = this.SqlMapper.QueryForObject<QcReagent>("QcReagent.SearchSingleQcReagent", Id);

            return result;
        }

        /// <summary>
        /// 查询单个QcReagent
        /// </summary>
        /// <param name="Id">获取条件</param>
        /// <returns>所有结果</returns>
        public SearchSingleQcReagentById SearchSingleQcReagentById(long Id)
        {
            // Takes the same id as SearchSingleQcReagent but maps to the SearchSingleQcReagentById
            // result type, so the two return different shapes for one reagent.
            SearchSingleQcReagentById result = this.SqlMapper.QueryForObject<SearchSingleQcReagentById>("QcReagent.SearchSingleQcReagentById", Id);

            return result;
        }

        /// <summary>
        /// 查询QcReagent
        /// </summary>
        /// <param name="_QcReagent">参数</param>
        /// <returns>所有结果</returns>
        public IList<PageKey> SearchQcReagentByWhere(QcReagent _QcReagent)
        {
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("QcReagent.SearchQcReagentByWhere", _QcReagent);

            return result;
        }

        /// <summary>
        /// 查询QcReagent
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcReagent> SearchQcReagentByContent(IList<long> Ids)
        {
            IList<QcReagent> result = this.SqlMapper.QueryForList<QcReagent>("QcReagent.SearchQcReagentByContent", Ids);

            return result;
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="_QcReagent">更新对象</param>
        public int UpdateQcReagent(QcReagent _QcReagent)
        {
            // Returns the number of rows the update affected.
            return this.SqlMapper.Update("QcReagent.UpdateQcReagent", _QcReagent);
        }

        /// <summary>
        /// 关联试剂信息
        /// </summary>
        /// <param name="Id">试剂id</param>
        /// <param name="LastReagentId">关联的试剂id</param>
        public int UpdateQcReagentByLastReagentId(long Id,long LastReagentId)
        {
            // Only two keys go into the map, so the statement can bind no other reagent fields.
            // For example, (12, 8) binds Id 12 and LastReagentId 8, and the call returns the
            // affected-row count.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("LastReagentId", LastReagentId);

            return this.SqlMapper.Update("QcReagent.UpdateQcReagentByLastReagentId", ht);
        }

        /// <summary>
        /// 新增对象
        /// </summary>
        /// <param name="_QcReagent">新增对象</param>
        public void InsertQcReagent(QcReagent _QcReagent)
        {
            // The value Insert returns is discarded, so this method gives the caller nothing back.
            this.SqlMapper.Insert("QcReagent.InsertQcReagent", _QcReagent);
        }

        /// <summary>
        /// 查询QcReagent行数
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public int SearchQcReagentCount(IList<long> Ids)
        {
            int result = this.SqlMapper.QueryForObject<int>("QcReagent.SearchQcReagentCount", Ids);

            return result;
        }

        /// <summary>
        /// 查询QcReagent
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcReagent> SearchQcReagentById(IList<long> Ids)
        {
            IList<QcReagent> result = this.SqlMapper.QueryForList<QcReagent>("QcReagent.SearchQcReagentById", Ids);

            return result;
        }

        /// <summary>
        /// 根据条件判断是否存在
        /// </summary>
        public int CheckQcReagentExists(long Id, IList<short> Method, IList<short> Type, IList<short> Status, long LastReagentId, IList<short> LevelNumber, IList<short> Analysis, IList<short> AnalysisType)
        {
            // Eight criteria, two of them scalar longs (Id, LastReagentId) and six of them lists.
            // Each is stored even when null.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Method", Method);
            ht.Add("Type", Type);
            ht.Add("Status", Status);
            ht.Add("LastReagentId", LastReagentId);
            ht.Add("LevelNumber", LevelNumber);
            ht.Add("Analysis", Analysis);
            ht.Add("AnalysisType", AnalysisType);
            return this.SqlMapper.QueryForObject<int>("QcReagent.CheckQcReagentExists", ht);
        }

        /// <summary>
        /// 查询试剂信息
        /// </summary>
        /// <param name="Status">状态  0-不启用 1-启用</param>
        /// <returns>试剂Key、试剂名- 质控方式-方法学 名称</returns>
        public IList<PageKey> SearchQcReagentByTime(int MachineId,short Status =1)
        {
            // Status defaults to 1 and is boxed as short, so SearchQcReagentByTime(5) binds
            // MachineId 5 and Status 1.
            IDictionary ht = new Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("Status", Status);
            IList<PageKey> result = SqlMapper.QueryForList<PageKey>("QcReagent.SearchQcReagentByTime", ht);

            return result;
        }

        /// <summary>
        /// 根据质控方式获取试剂信息
        /// </summary>
        /// <param name="MachineId">质控方式</param>
        /// <param name="ReagentId">试剂id</param>
        public IList<PageKey> SearchQcReagentByMachineId(int MachineId,long ReagentId)
        {
            // Builds a map identical to the one in SearchQcReagentByReagentId; only the statement
            // id differs, so the two methods differ solely in the mapped statement they run.
            IDictionary ht = new Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            IList<PageKey> result = SqlMapper.QueryForList<PageKey>("QcReagent.SearchQcReagentByMachineId", ht);

            return result;
        }

        /// <summary>
        /// 根据质控方式获取试剂信息
        /// </summary>
        /// <param name="MachineId">质控方式</param>
        /// <param name="ReagentId">试剂id</param>
        public IList<PageKey> SearchQcReagentByReagentId(int MachineId,  long ReagentId)
        {
            // Uses the same keys and boxed types as SearchQcReagentByMachineId, so a renamed key
            // must change in both.
            IDictionary ht = new Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            IList<PageKey> result = SqlMapper.QueryForList<PageKey>("QcReagent.SearchQcReagentByReagentId", ht);

            return result;
        }

        /// <summary>
        /// 根据试剂id、质控方式更新试剂信息
        /// </summary>
        public int UpdateQcReagentByReagentId(QcReagent _QcReagent)
        {
            // Uses a different statement from UpdateQcReagent with the same entity parameter, and
            // returns the affected-row count.
            return this.SqlMapper.Update("QcReagent.UpdateQcReagentByReagentId", _QcReagent);
        }

        /// <summary>
        /// 根据质控方式Id、项目获取试剂信息
        /// </summary>
        /// <param name="MachineId">质控方式</param>
        /// <param name="ItemId">项目Id</param>
        /// <param name="LevelType">0-水平 1-批次</param>
        public IList<QcReagent> GetInfoByMachineIdItemId(int MachineId, int ItemId, short LevelType)
        {
            IDictionary ht = new Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ItemId", ItemId);
            // LevelType is boxed as short and passed unchanged. The doc comment lists 0 and 1, and
            // nothing here rejects other values.
            ht.Add("LevelType", LevelType);
            IList<QcReagent> result = SqlMapper.QueryForList<QcReagent>("QcReagent.GetInfoByMachineIdItemId", ht);

            return result;
        }
    }
}
