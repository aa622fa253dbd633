/*
 * Persists the link between a QC machine and its items through named statements on the inherited
 * SqlMapper. Besides single-row create, read and update calls, it offers a batch save that runs
 * all updates and then all inserts. A lookup is overloaded by argument count and reuses one
 * statement for both a single-row read and a list read. Criteria searches are built from
 * Hashtables, and no state is kept between calls.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class QcMachineItemDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the configuration file name to the base class that supplies SqlMapper.
        /// </summary>
        public QcMachineItemDAO() : base("SqlMap.config") { }
 

        /// <summary>
        /// 查询单个QcMachineItem
        /// </summary>
        /// <param name="Id">获取条件</param>
        /// <returns>所有结果</returns>
        public QcMachineItem SearchSingleQcMachineItem(long Id)
        {
            // Returns null when no row has this id.
            QcMachineItem result = this.SqlMapper.QueryForObject<QcMachineItem>("QcMachineItem.SearchSingleQcMachineItem", Id);

            return result;
        }

        /// <summary>
        /// 查询QcMachineItem
        /// </summary>
        /// <param name="_QcMachineItem">参数</param>
        /// <returns>所有结果</returns>
        public IList<PageKey> SearchQcMachineItemByWhere(QcMachineItem _QcMachineItem)
        {
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("QcMachineItem.SearchQcMachineItemByWhere", _QcMachineItem);

            return result;
        }

        /// <summary>
        /// 查询QcMachineItem
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcMachineItem> SearchQcMachineItemByContent(IList<long> Ids)
        {
            IList<QcMachineItem> result = this.SqlMapper.QueryForList<QcMachineItem>("QcMachineItem.SearchQcMachineItemByContent", Ids);

            return result;
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="_QcMachineItem">更新对象</param>
        public int UpdateQcMachineItem(QcMachineItem _QcMachineItem)
        {
            // Returns the affected-row count. The batch save UpdateMachineIdItemList calls the
            // same statement once per element.
            return this.SqlMapper.Update("QcMachineItem.UpdateQcMachineItem", _QcMachineItem);
        }

        /// <summary>
        /// 新增对象
        /// </summary>
        /// <param name="_QcMachineItem">新增对象</param>
        public void InsertQcMachineItem(QcMachineItem _QcMachineItem)
        {
            // This is the same statement the batch save uses for new rows, and the value Insert
            // returns is discarded.
            this.SqlMapper.Insert("QcMachineItem.InsertQcMachineItem", _QcMachineItem);
        }

        /// <summary>
        /// 查询QcMachineItem行数
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public int SearchQcMachineItemCount(IList<long> Ids)
        {
            int result = this.SqlMapper.QueryForObject<int>("QcMachineItem.SearchQcMachineItemCount", Ids);

            return result;
        }

        /// <summary>
        /// 查询QcMachineItem
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcMachineItem> SearchQcMachineItemById(IList<long> Ids)
        {
            IList<QcMachineItem> result = this.SqlMapper.QueryForList<QcMachineItem>("QcMachineItem.SearchQcMachineItemById", Ids);

            return result;
        }

        /// <summary>
        /// 根据条件判断是否存在
        /// </summary>
        public int CheckQcMachineItemExists(long Id,IList<int> MachineId,long ItemId,IList<short> Status, IList<short> Type)
        {
            // Mixes scalar ids (Id, ItemId) with list filters, and all five values are stored even
            // when a list is null.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("MachineId", MachineId);
            ht.Add("ItemId", ItemId);
            ht.Add("Status", Status);
            ht.Add("Type", Type);
            return this.SqlMapper.QueryForObject<int>("QcMachineItem.CheckQcMachineItemExists", ht);
        }

        /// <summary>
        /// 通过质控方式ID查询设备质控方式项目维护记录
        /// </summary>
        public IList<ComparerM> MachineItemByMachineId(int machineId)
        {
            // Returns ComparerM rows, the same row type the reagent-item lookup yields, rather
            // than QcMachineItem.
            return SqlMapper.QueryForList<ComparerM>("QcMachineItem.QcMachineItemByMachineId", machineId);
        }

        /// <summary>
        /// 修改质控方式维护，添加和修改
        /// </summary>
        /// <param name="_InsertMachineItem">新增的方式项目</param>
        /// <param name="_UpdateMachineItem">修改的方式项目</param>
        public int UpdateMachineIdItemList(IList<QcMachineItem> _InsertMachineItem, IList<QcMachineItem> _UpdateMachineItem)
        {
            // Updates are issued before inserts, one statement call per element. A null list makes
            // foreach throw NullReferenceException, so callers must pass empty lists when there is
            // nothing to do.
            foreach (var item in _UpdateMachineItem)
            {
                this.SqlMapper.Update("QcMachineItem.UpdateQcMachineItem", item);
            }

            foreach (var item in _InsertMachineItem)
            {
                this.SqlMapper.Insert("QcMachineItem.InsertQcMachineItem", item);
            }
            // The constant 1 ignores the per-row counts Update returns, so it does not show how
            // many rows changed. Two empty lists also yield 1.
            return 1;
        }

        /// <summary>
        /// 查询方式项目是否已经存在
        /// </summary>
        /// <param name="ItemId">项目Id</param>
        /// <param name="MachineId">质控方式</param>
        public QcMachineItem QcMachineItemByItemInfo(long ItemId, int MachineId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("ItemId", ItemId);
            ht.Add("MachineId", MachineId);
            // Single-row read of the statement it shares with the overload below; the result is
            // null when no match exists.
            QcMachineItem result = SqlMapper.QueryForObject<QcMachineItem>("QcMachineItem.QcMachineItemByItemInfo", ht);

            return result;
        }

        /// <summary>
        /// 查询质控方式下的方式项目
        /// </summary>
        /// <param name="MachineId">质控方式</param>
        public IList<QcMachineItem> QcMachineItemByItemInfo(int MachineId)
        {
            IDictionary ht = new Hashtable();
            // ItemId is fixed at -1 and the same statement is read as a list. For example,
            // QcMachineItemByItemInfo(4) binds ItemId -1 and MachineId 4, while
            // QcMachineItemByItemInfo(9L, 4) selects the two-argument overload. The -1 is boxed as
            // int here, but the other overload boxes ItemId as long.
            ht.Add("ItemId", -1);
            ht.Add("MachineId", MachineId);
            IList<QcMachineItem> result = SqlMapper.QueryForList<QcMachineItem>("QcMachineItem.QcMachineItemByItemInfo", ht);

            return result;
        }
        
        /// <summary>
        /// 根据项目ID更新质控方式中项目对应的抽取数。
        /// </summary>
        /// <param name="_QcMachineItem">更新对象</param>
        public int UpdateQcMachineItemByItemId(QcMachineItem _QcMachineItem)
        {
            // Goes to a separate statement from UpdateQcMachineItem with the same entity
            // parameter, and returns the affected-row count.
            return this.SqlMapper.Update("QcMachineItem.UpdateQcMachineItemByItemId", _QcMachineItem);
        }

        /// <summary>
        /// 根据项目ID查询质控方式中的名称
        /// </summary>
        /// <param name="ItemId">项目id</param>
        /// <returns>返回方式名称</returns>
        public IList<GetProfMachineItemName> GetProfMachineItemName(int ItemId,int MachineId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("ItemId", ItemId);
            ht.Add("MachineId", MachineId);
            // Both ids are boxed as int here, unlike QcMachineItemByItemInfo, where ItemId is a
            // long.
            IList<GetProfMachineItemName> result = SqlMapper.QueryForList<GetProfMachineItemName>("QcMachineItem.GetProfMachineItemName", ht);

            return result;
        }

        public IList<QcMachineItem> GetQcMachineItemInfo(long Id, IList<int> MachineId, long ItemId, IList<short> Status, IList<short> Type, IList<short> ExtractNumber)
        {

            // Uses the same criteria as CheckQcMachineItemExists plus an ExtractNumber list, and
            // returns matching rows rather than a scalar.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("MachineId", MachineId);
            ht.Add("ItemId", ItemId);
            ht.Add("Status", Status);
            ht.Add("Type", Type);
            ht.Add("ExtractNumber", ExtractNumber);

            return SqlMapper.QueryForList<QcMachineItem>("QcMachineItem.GetQcMachineItemInfo", ht);
        }

    }
}
