/*
 * Routes QcReagentItem reads and writes to named iBATIS statements in the "QcReagentItem" map.
 * Each call passes one of four kinds of parameter: a single id, a list of ids, an entity, or a
 * Hashtable of named values built inside the method. Every call goes through the SqlMapper that
 * comes from BaseIBatisDao. Most methods run one statement. UpdateMachineIdItemList groups many
 * updates and inserts in one transaction and signals failure with -1 instead of throwing.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class QcReagentItemDAO : BaseIBatisDao
    {
        /// <summary>
        /// Hands the config file name to BaseIBatisDao; the SqlMapper used by every method below
        /// comes from that base.
        /// </summary>
        public QcReagentItemDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 查询单个QcReagentItem
        /// </summary>
        /// <param name="Id">获取条件</param>
        /// <returns>所有结果</returns>
        public QcReagentItem SearchSingleQcReagentItem(long Id)
        {
            // The id itself is the whole parameter object, so the statement refers to it as a
            // single scalar value.
            QcReagentItem result = this.SqlMapper.QueryForObject<QcReagentItem>("QcReagentItem.SearchSingleQcReagentItem", Id);

            return result;
        }

        /// <summary>
        /// 查询QcReagentItem
        /// </summary>
        /// <param name="_QcReagentItem">参数</param>
        /// <returns>所有结果</returns>
        public IList<PageKey> SearchQcReagentItemByWhere(QcReagentItem _QcReagentItem)
        {
            // The entity is only the filter; its properties feed the statement, while rows come
            // back mapped to PageKey rather than to QcReagentItem.
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("QcReagentItem.SearchQcReagentItemByWhere", _QcReagentItem);

            return result;
        }

        /// <summary>
        /// 查询QcReagentItem
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcReagentItem> SearchQcReagentItemByContent(IList<long> Ids)
        {
            IList<QcReagentItem> result = this.SqlMapper.QueryForList<QcReagentItem>("QcReagentItem.SearchQcReagentItemByContent", Ids);

            return result;
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="_QcReagentItem">更新对象</param>
        public int UpdateQcReagentItem(QcReagentItem _QcReagentItem)
        {
            // Returns the row count reported by the mapper, so zero means no row matched the
            // entity's key.
            return this.SqlMapper.Update("QcReagentItem.UpdateQcReagentItem", _QcReagentItem);
        }

        /// <summary>
        /// 新增对象
        /// </summary>
        /// <param name="_QcReagentItem">新增对象</param>
        public void InsertQcReagentItem(QcReagentItem _QcReagentItem)
        {
            // The value returned by Insert is discarded, so callers receive no generated key from
            // this method.
            this.SqlMapper.Insert("QcReagentItem.InsertQcReagentItem", _QcReagentItem);
        }

        /// <summary>
        /// 查询QcReagentItem行数
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public int SearchQcReagentItemCount(IList<long> Ids)
        {
            int result = this.SqlMapper.QueryForObject<int>("QcReagentItem.SearchQcReagentItemCount", Ids);

            return result;
        }

        /// <summary>
        /// 查询QcReagentItem
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcReagentItem> SearchQcReagentItemById(IList<long> Ids)
        {
            IList<QcReagentItem> result = this.SqlMapper.QueryForList<QcReagentItem>("QcReagentItem.SearchQcReagentItemById", Ids);

            return result;
        }

        /// <summary>
        /// 根据条件判断是否存在
        /// </summary>
        public int CheckQcReagentItemExists(long Id, IList<int> MachineId, IList<int> ItemId, IList<short> Status, long ReagentId)
        {
            // Hashtable keys must match the parameter names used inside the statement; the three
            // list values are passed whole for the statement to iterate over.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("MachineId", MachineId);
            ht.Add("ItemId", ItemId);
            ht.Add("Status", Status);
            ht.Add("ReagentId", ReagentId);
            // The result is a raw int count rather than a bool, so callers decide what counts as
            // existing.
            return this.SqlMapper.QueryForObject<int>("QcReagentItem.CheckQcReagentItemExists", ht);
        }

        /// <summary>
        /// 根据试剂查询试剂项目
        /// </summary>
        /// <param name="ReagentId">试剂批号</param>
        /// <param name="Status">状态</param>
        public IList<ComparerM> SearchQcReagentItemByReagentId(long ReagentId,int Status)
        {
            IDictionary ht = new Hashtable();
            ht.Add("ReagentId", ReagentId);
            ht.Add("Status", Status);
            return SqlMapper.QueryForList<ComparerM>("QcReagentItem.QcReagentItemByReagentId", ht);
        }

        /// <summary>
        /// 修改试剂项目维护，添加和修改
        /// </summary>
        /// <param name="_InsertMachineItem">新增的试剂项目</param>
        /// <param name="_UpdateMachineItem">修改的试剂项目</param>
        /// <returns>1 成功，-1 失败（全部回滚）</returns>
        public int UpdateMachineIdItemList(IList<QcReagentItem> _InsertMachineItem, IList<QcReagentItem> _UpdateMachineItem)
        {
            // With no open local session, BeginTransaction(true) opens a connection for this
            // transaction; otherwise the existing session is reused without opening a new one.
            ISqlMapSession session = this.SqlMapper.LocalSession == null ? this.SqlMapper.BeginTransaction(true) : this.SqlMapper.BeginTransaction(false);
            try
            {
                // Updates run before inserts; an exception in either loop goes to the catch, which
                // rolls back everything done so far in this call.
                foreach (var item in _UpdateMachineItem)
                {
                    this.SqlMapper.Update("QcReagentItem.UpdateQcReagentItem", item);
                }

                foreach (var item in _InsertMachineItem)
                {
                    this.SqlMapper.Insert("QcReagentItem.InsertQcReagentItem", item);
                }
                // Passing false leaves connection cleanup to the finally block.
                session.CommitTransaction(false);
            }
            catch (Exception)
            {
                // The exception is swallowed, so -1 is the only sign of failure and callers must
                // check for it.
                session.RollBackTransaction(false);
                return -1;
            }
            finally
            {
                // Runs after both commit and rollback, so the session is finished on every path.
                session.Complete();
            }
            // Reached only after the commit succeeded.
            return 1;
        }

        /// <summary>
        /// 检查启用的试剂信息
        /// </summary>
        /// <param name="MachineId">质控方式</param>
        /// <param name="BeginTime">启用日期（开始）</param>
        /// <param name="EndTime">启用日期（结束）</param>
        public IList<GetReagentItemInfo> GetReagentItemInfo(int MachineId,string BeginTime,string EndTime)
        {
            // BeginTime and EndTime pass through as unparsed strings, so their format must match
            // whatever the statement compares them against.
            IDictionary ht = new Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            return SqlMapper.QueryForList<GetReagentItemInfo>("QcReagentItem.GetReagentItemInfo", ht);
        }

        /// <summary>
        /// 通过试剂id质控方式获取项目id
        /// </summary>
        /// <param name="MachineId">质控方式</param>
        /// <param name="ReagentId">试剂id</param>
        public IList<int> GetItemIdByMachineId(int MachineId, long ReagentId = -1)
        {
            IDictionary ht = new Hashtable();
            ht.Add("MachineId", MachineId);
            // The default of -1 is still added, so the statement receives -1 whenever the caller
            // omits a reagent.
            ht.Add("ReagentId", ReagentId); 
            return SqlMapper.QueryForList<int>("QcReagentItem.GetItemIdByMachineId", ht);
        }

        /// <summary>
        /// Follows the same Hashtable pattern as GetItemIdByMachineId, but ReagentId is a list, so
        /// one call covers several reagents and returns full item rows instead of bare ids.
        /// </summary>
        public IList<GetItemInfoByMachineId> GetItemInfoByMachineId(int MachineId, IList<long> ReagentId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            return SqlMapper.QueryForList<GetItemInfoByMachineId>("QcReagentItem.GetItemInfoByMachineId", ht);
        }
    }
}
