/*
 * Maps machine group item data to iBATIS statements in the MachineGroupItem namespace: plain reads
 * and writes, batch writers, sort-order updates and lookups that return their own result types.
 * The methods that take several filters build a Hashtable keyed by the parameter names the mapped
 * SQL expects. The single-value methods pass the value or list directly. Each batch method loops
 * over its lists and issues one statement per item, then returns 1 rather than a count. Several
 * methods reuse the same insert and update statements, so a change to those statements affects
 * every batch writer at once.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// Holds no state of its own; every call goes straight to the mapper with the statement id
    /// written in the method.
    /// </summary>
    public class MachineGroupItemDAO : BaseIBatisDao
    {
        public MachineGroupItemDAO() : base("SqlMap.config")
        {
        }


        /// <summary>
        /// 查
        /// </summary>
        public IList<MachineGroupItem> SearchMachineGroupItem()
        {
            // Passes null as the parameter, so the statement runs without any parameter values.
            var query = SqlMapper.QueryForList<MachineGroupItem>("MachineGroupItem.SearchMachineGroupItem", null);
            return query;
        }


        /// <summary>
        /// 查
        /// </summary>
        public IList<PageKey> SearchMachineGroupItemByWhere(MachineGroup _MachineGroupItem)
        {
            // The parameter object is a MachineGroup, not a MachineGroupItem, so the mapped SQL
            // filters on MachineGroup properties.
            var query = SqlMapper.QueryForList<PageKey>("MachineGroupItem.SearchMachineGroupItemByWhere", _MachineGroupItem);
            return query;
        }


        /// <summary>
        /// 查
        /// </summary>
        public IList<MachineGroupItemSearchResult> SearchMachineGroupItemByContent(IList<long> Ids)
        {
            // Rows map to MachineGroupItemSearchResult, a result type separate from the
            // MachineGroupItem entity.
            var query = SqlMapper.QueryForList<MachineGroupItemSearchResult>("MachineGroupItem.SearchMachineGroupItemByContent", Ids);
            return query;
        }

        /// <summary>
        /// 改
        /// </summary>
        public int UpdateMachineGroupItem(MachineGroupItem _MachineGroupItem)
        {

            // Returns Update's affected-row count as is; 0 means no row matched.
            var update = SqlMapper.Update("MachineGroupItem.UpdateMachineGroupItem", _MachineGroupItem);
            return update;
        }


        /// <summary>
        /// 增
        /// </summary>
        public void InsertMachineGroupItem(MachineGroupItem _MachineGroupItem)
        {
            // Insert's return value is dropped, so no generated key reaches the caller.
            SqlMapper.Insert("MachineGroupItem.InsertMachineGroupItem", _MachineGroupItem);

        }

        /// <summary>
        /// 根据机器Id，仪器小组Id修改仪器项目状态状态
        /// </summary>
        public int UpdateDictGroupStatus(int MachineId, long GroupId, short Status)
        {
            var _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            _dat.Add("Status", Status);
            // The affected-row count is returned, so 0 means no item matched this machine and
            // group.
            var obj = SqlMapper.Update("MachineGroupItem.UpdateDictGroupStatus", _dat);
            return obj;
        }

        /// <summary>
        /// 根据机器Id，仪器小组ID查找项目
        /// </summary>
        public IList<ComparerM> SearchCompareItem(int MachineId, long GroupId)
        {
            var _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            // Rows map to ComparerM, the same result type that
            // MachineGroupCheckDAO.GetMachineGroupCheckByMachineId returns.
            var obj = SqlMapper.QueryForList<ComparerM>("MachineGroupItem.SearchCompareItem", _dat);
            return obj;
        }


        /// <summary>
        /// 仪器小组项目详细改变
        /// </summary>
        public int UpdateMachineGroupItemList(IList<MachineGroupItem> InsertMachineGroupItem, IList<MachineGroupItem> UpdateMachineGroupItem)
        {
            //插入
            foreach (var _Insert in InsertMachineGroupItem)
            {
                // Inserts run before updates here, the reverse of the UpdateMachineGroupItem list
                // overload; this order matters only if an update depends on a row inserted in the
                // same call.
                SqlMapper.Insert("MachineGroupItem.InsertMachineGroupItem", _Insert);
            }
            //修改
            foreach (var _update in UpdateMachineGroupItem)
            {
                // A throwing statement stops the loop, and nothing here opens a transaction, so
                // the items already sent are not undone by this method.
                SqlMapper.Update("MachineGroupItem.UpdateMachineGroupItem", _update);
            }
            // Returns the constant 1 whatever the lists held, empty lists included.
            return 1;
        }

        /// <summary>
        /// 更新排序
        /// </summary>
        public int UpdateMachineGroupItemOrder(IList<MachineGroupItem> UpdateMachineGroupItem)
        {
            foreach (var _update in UpdateMachineGroupItem)
            {
                // Uses a separate order statement, not UpdateMachineGroupItem, for each item; an
                // empty list sends nothing and still returns 1.
                SqlMapper.Update("MachineGroupItem.UpdateMachineGroupItemOrder", _update);
            }
            return 1;
        }

        /// <summary>
        /// 更新实现
        /// </summary>
        public int UpdateMachineGroupItem(IList<MachineGroupItem> _InsertMachineGroupItem, IList<MachineGroupItem> _UpdateMachineGroupItem)
        {
            // Runs the same two statements as UpdateMachineGroupItemList but with updates first; a
            // null list throws NullReferenceException when its loop starts.
            foreach (var _update in _UpdateMachineGroupItem)
            {
                SqlMapper.Update("MachineGroupItem.UpdateMachineGroupItem", _update);
            }
            foreach (var _Insert in _InsertMachineGroupItem)
            {
                SqlMapper.Insert("MachineGroupItem.InsertMachineGroupItem", _Insert);
            }
            return 1;
        }

        /// <summary>
        /// 获取最大排序值
        /// </summary>
        public GetMachineGroupOrderMax GetMachineGroupItemOrderMax(long MachineId, long GroupId)
        {
            var _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            // The statement id is GetMachineGroupIdOrderMax, which differs from the method name;
            // the single result maps to GetMachineGroupOrderMax.
            var Query = SqlMapper.QueryForObject<GetMachineGroupOrderMax>("MachineGroupItem.GetMachineGroupIdOrderMax", _dat);
            return Query;
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        public int InsertMachineGroupItem(IList<MachineGroupItem> _InsertMachineGroupItem)
        {
            foreach (var _item in _InsertMachineGroupItem)
            {
                // One Insert per item, with no generated keys collected; an empty list inserts
                // nothing.
                SqlMapper.Insert("MachineGroupItem.InsertMachineGroupItem", _item);
            }
            return 1;
        }

        /// <summary>
        /// 根据机器Id和分组Id查询机器项目Id
        /// </summary>
        public IList<int> SearchGroupIdMachineIdItemList(int MachineId, int GroupId)
        {
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            // Both ids are ints here, and the statement returns a flat list of int values.
            var obj = SqlMapper.QueryForList<int>("MachineGroupItem.SearchGroupIdMachineIdItemList", _dat);
            return obj;
        }

        /// <summary>
        /// 查询机器项目详细全细信息
        /// </summary>
        public IList<SearchMachineGroupItemAllInfo> SearchMachineGroupItemAllInfo(int MachineId = -1)
        {
            // Callers that leave out the argument pass -1 as the scalar parameter; the mapped SQL
            // decides how that value is treated.
            var obj = SqlMapper.QueryForList<SearchMachineGroupItemAllInfo>("MachineGroupItem.SearchMachineGroupItemAllInfo", MachineId);
            return obj;
        }

        /// <summary>
        /// 查询机器小组项目与报告模板，打印模板关系
        /// </summary>
        /// <param name="MachineId">仪器Id</param>
        /// <param name="GroupId">有效的仪器小组</param>
        public IList<SerachMachineGroupReportAndPrintLayout> SerachMachineGroupReportAndPrintLayout(int MachineId, long GroupId)
        {
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            // MachineId is an int and GroupId a long; the rows map to
            // SerachMachineGroupReportAndPrintLayout.
            var Query = SqlMapper.QueryForList<SerachMachineGroupReportAndPrintLayout>("MachineGroupItem.SerachMachineGroupReportAndPrintLayout", _dat);
            return Query;
        }


        /// <summary>
        /// 获取机构的所有项目
        /// </summary>
        public IList<GetMachineAllItemKey> GetMachineAllItemKey(int HspId)
        {
            IDictionary _dat = new System.Collections.Hashtable();
            // HspId is the only key in the map, so the statement can filter on nothing else.
            _dat.Add("HspId", HspId);
            var Query = SqlMapper.QueryForList<GetMachineAllItemKey>("MachineGroupItem.GetMachineAllItemKey", _dat);
            return Query;
        }

        /// <summary>
        /// 机器小组项目查询
        /// </summary>
        public IList<MachineGroupItem> GetMachineGroupItemInfo(long Id, IList<int> MachineId, long GroupId, long ItemId,
          IList<int> ItemOrder, IList<int> ItemOrderMachine, IList<short> Status)
        {
            // Seven keys: Id, GroupId and ItemId are scalars, while MachineId, ItemOrder,
            // ItemOrderMachine and Status are lists.
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("Id", Id);
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            _dat.Add("ItemId", ItemId);
            _dat.Add("ItemOrder", ItemOrder);
            _dat.Add("ItemOrderMachine", ItemOrderMachine);
            _dat.Add("Status", Status);
            var Query = SqlMapper.QueryForList<MachineGroupItem>("MachineGroupItem.GetMachineGroupItemInfo", _dat);
            return Query;
        }

        /// <summary>
        /// 修改显示顺序和顺机顺序
        /// </summary>
        public int UpdateMachineGroupItemSortByItem(int ItemOrder, int ItemOrderMachine, int MachineId, long ItemId, long GroupId)
        {
            // The map carries the two new order values along with MachineId, ItemId and GroupId;
            // Update's affected-row count is returned.
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("ItemId", ItemId);
            _dat.Add("ItemOrder", ItemOrder);
            _dat.Add("ItemOrderMachine", ItemOrderMachine);
            _dat.Add("GroupId", GroupId);
            var Query = SqlMapper.Update("MachineGroupItem.UpdateMachineGroupItemSortByItem", _dat);
            return Query;

        }

        /// <summary>
        /// 通过Groupid 查询仪器小组项目Id
        /// </summary>
        public IList<long> GetItemIdByGroupId(long GroupId)
        {
            // GroupId goes in as a bare scalar, and each result row is read as a long.
            var Query = SqlMapper.QueryForList<long>("MachineGroupItem.GetItemIdByGroupId", GroupId);
            return Query;
        }

    }
}
