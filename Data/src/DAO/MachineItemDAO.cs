/*
 * Reads and writes machine-item rows through named iBATIS statements in the MachineItem namespace,
 * each method making one mapper call, or one per list element. A single id, an entity or an id
 * list goes straight through as the parameter object. Where a statement needs several values, the
 * method packs them into a Hashtable whose keys must match the parameter names used by that
 * statement. Every write path first passes the entity through FilterHelper.ObjTrimString, so
 * string properties are trimmed before they are stored. The class declares no fields, so its
 * methods need no particular call order; multi-row writes issue one statement per row, with no
 * batching here.
 */
using Data.Common;
using Data.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// 机器项目表
    /// </summary>
    public class MachineItemDAO : BaseIBatisDao
    {
        /// <summary>
        /// Hands the base class the mapper configuration file name; every SqlMapper call below
        /// resolves its statement id through that configuration.
        /// </summary>
        public MachineItemDAO()
            : base("SqlMap.config")
        {

        }

        /// <summary>
        /// QueryForObject expects at most one row for the given Id; the Id itself is the whole
        /// parameter object.
        /// </summary>
        public MachineItem SearchSingleMachineItem(Int64 Id)
        {
            //查询
            MachineItem Re = SqlMapper.QueryForObject<MachineItem>("MachineItem.SearchSingleMachineItem", Id);
            return Re;
        }

        public IList<MachineItem> SearchMachineItem()
        {

            //查询并返回查询单
            IList<MachineItem> Re = SqlMapper.QueryForList<MachineItem>("MachineItem.SearchMachineItem", null);
            return Re;

        }

        /// <summary>
        /// The entity doubles as the filter: its property values are the statement's parameters,
        /// and the result is mapped to PageKey rather than to MachineItem.
        /// </summary>
        public IList<PageKey> SearchMachineItemByWhere(MachineItem _MachineItem)
        {
            //查询并返回查询单
            IList<PageKey> Re = SqlMapper.QueryForList<PageKey>("MachineItem.SearchMachineItemByWhere", _MachineItem);
            return Re;
        }
        /// <summary>
        /// The id list is the parameter object itself, so the statement has to iterate over it; an
        /// empty or null list reaches the mapper unchanged.
        /// </summary>
        public IList<MachineItem> SearchMachineItemByContent(IList<long> Ids)
        {
            //查询并返回查询单
            IList<MachineItem> Re = SqlMapper.QueryForList<MachineItem>("MachineItem.SearchMachineItemByContent", Ids);
            return Re;
        }
        public Int32 UpdateMachineItem(MachineItem _MachineItem)
        {
            // Trimming happens before the update, and the variable is reassigned, so the object
            // written is whatever the helper returns.
            _MachineItem = FilterHelper.ObjTrimString<MachineItem>(_MachineItem);
            // Update returns the number of rows the statement affected, so 0 means no row matched.
            return SqlMapper.Update("MachineItem.UpdateMachineItem", _MachineItem);
        }
        public void InsertMachineItem(MachineItem _MachineItem)
        {
            // Same trimming rule as the update path, so inserted and updated rows store strings
            // the same way.
            _MachineItem = FilterHelper.ObjTrimString<MachineItem>(_MachineItem);
            SqlMapper.Insert("MachineItem.InsertMachineItem", _MachineItem);
        }


        /// <summary>
        /// 搜索一个机器的所有项目
        /// </summary>
        public IList<MachineIdItemList> SearchMachineIdItemList(long machineId)
        {
            //查询并返回查询单
            IList<MachineIdItemList> Re = SqlMapper.QueryForList<MachineIdItemList>("MachineItem.SearchMachineIdItemList", machineId);
            return Re;
        }

        /// <summary>
        /// 搜索一个机器number大于0的所有项目
        /// </summary>
        public IList<MachineNumItemInfo> SearchNumItemByMachine(long machineId)
        {
            //查询并返回查询单
            IList<MachineNumItemInfo> Re = SqlMapper.QueryForList<MachineNumItemInfo>("MachineItem.SearchNumItemByMachine", machineId);
            return Re;
        }

        /// <summary>
        /// 搜索一个机器的所有项目Id
        /// </summary>
        public IList<int> SearchMachineIdItemCount(long machineId)
        {
            //查询并返回查询单
            IList<int> Re = SqlMapper.QueryForList<int>("MachineItem.SearchMachineIdItemCount", machineId);
            return Re;
        }

        /// <summary>
        /// 搜索一个机器
        /// </summary>
        public IList<ComparerM> SearchMachineItemId(int machineId)
        {
            //查询并返回查询单
            IList<ComparerM> Re = SqlMapper.QueryForList<ComparerM>("MachineItem.SearchMachineItemComparer", machineId);
            return Re;
        }
        /// <summary>
        /// Shares the single-row update and insert statements with UpdateMachineItem and
        /// InsertMachineItem, trimming each element the same way.
        /// </summary>
        public int UpdateMachineIdItemList(IList<MachineItem> _InsertMachineItem, IList<MachineItem> _UpdateMachineItem)
        {
            // Updates run before inserts; each element is a separate mapper call, so an exception
            // midway stops the loop after the earlier calls have already been issued.
            foreach (var item in _UpdateMachineItem)
            {
                SqlMapper.Update("MachineItem.UpdateMachineItem", FilterHelper.ObjTrimString<MachineItem>(item));
            }
            foreach (var item in _InsertMachineItem)
            {
                SqlMapper.Insert("MachineItem.InsertMachineItem", FilterHelper.ObjTrimString<MachineItem>(item));
            }
            // The constant 1 is returned whatever the per-row counts were, including when both
            // lists are empty.
            return 1;
        }

        /// <summary>
        /// 搜索一个机器的所有项目（通过机器和医院连接来查询）
        /// </summary>
        public IList<MachineItemInfo> SearchMachineItemInfoList(long machineId)
        {
            //查询并返回查询单
            IList<MachineItemInfo> Re = SqlMapper.QueryForList<MachineItemInfo>("MachineItem.SearchMachineItemInfoList", machineId);
            return Re;
        }

        /// <summary>
        /// 返回机器的项目信息
        /// </summary>
        /// <param name="RelateQc">质控关联：0，查询所有项目，1，只查询关联质控项目</param>
        public IList<QcMachineItemInfo> QcMachineItemInfoList(long MachineId, short RelateQc = 0)
        {
            // Hashtable keys must match the parameter names in the mapped statement; a misspelled
            // key would leave that parameter unset.
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("MachineId", MachineId);
            // RelateQc defaults to 0, which the parameter documentation describes as all items; 1
            // restricts the result to QC-linked items.
            _Cridentials.Add("RelateQc", RelateQc);
            //查询并返回查询单
            IList<QcMachineItemInfo> Re = SqlMapper.QueryForList<QcMachineItemInfo>("MachineItem.QcMachineItemInfoList", _Cridentials);
            return Re;
        }

        /// <summary>
        /// 搜索一个机器的所有项目(单机检测使用)
        /// </summary>
        public IList<SearchMachineItemList> SearchMachineItemList(long machineId)
        {
            //查询并返回查询单
            IList<SearchMachineItemList> Re = SqlMapper.QueryForList<SearchMachineItemList>("MachineItem.SearchMachineItemList", machineId);
            return Re;
        }

        /// <summary>
        /// 搜索所有机器的所有项目
        /// </summary>
        public IList<SearchMachineItemList> SearchMachineItemAllList()
        {
            //查询并返回查询单
            IList<SearchMachineItemList> Re = SqlMapper.QueryForList<SearchMachineItemList>("MachineItem.SearchMachineItemAllList", null);
            return Re;
        }

        public IList<SearchMachineItemList> SearchMachineShortcutIdItemList(int MachineId)
        {
            // Even a single value is wrapped in a Hashtable here, so the statement reads it by the
            // key MachineId rather than as a bare value.
            System.Collections.Hashtable _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("MachineId", MachineId);
            //查询并返回查询单
            IList<SearchMachineItemList> Re = SqlMapper.QueryForList<SearchMachineItemList>("MachineItem.SearchMachineShortcutIdItemList", _Cridentials);
            return Re;
        }

        /// <summary>
        /// 机器返回的明细值
        /// </summary>
        public void UpdateMachineItemMx(MachineItem _MachineItem)
        {
            // Writes through a separate statement from UpdateMachineItem, with the same trimming
            // applied first.
            _MachineItem = FilterHelper.ObjTrimString<MachineItem>(_MachineItem);
            SqlMapper.Update("MachineItem.UpdateMachineItemMx", _MachineItem);
        }

        //根据项目组Id查找项目
        public IList<SearchItemFromGroup> SearchItemFromGroup(int MachineId, long GroupId)
        {
            // MachineId and GroupId go in under fixed keys; the same key set is reused by
            // SearchItemFromGroupInsp below, which differs only in the statement id.
            Hashtable hashMc = new Hashtable();
            hashMc.Add("MachineId", MachineId);
            hashMc.Add("GroupId", GroupId);
            return SqlMapper.QueryForList<SearchItemFromGroup>("MachineItem.SearchItemFromGroup", hashMc);
        }
        /// <summary>
        /// 根据项目组Id查找项目,检验中间库底仓
        /// </summary>
        public IList<SearchItemFromGroup> SearchItemFromGroupInsp(int MachineId, long GroupId)
        {
            Hashtable hashMc = new Hashtable();
            hashMc.Add("MachineId", MachineId);
            hashMc.Add("GroupId", GroupId);
            // Same parameters and result type as SearchItemFromGroup, only the statement id
            // changes.
            return SqlMapper.QueryForList<SearchItemFromGroup>("MachineItem.SearchInspFromGroup", hashMc);
        }

        /// <summary>
        /// 更新机器项目是否打印
        /// </summary>
        public void UpdateMachineItemPtint(List<MachineItemPrint> _MachineItemPrint)
        {
            // One update per list entry, each with a fresh Hashtable, so values from one entry
            // never carry into the next; an empty list issues no statements.
            foreach (var m in _MachineItemPrint)
            {
                System.Collections.Hashtable _Cridentials = new System.Collections.Hashtable();
                _Cridentials.Add("MachineId", m.MachineId);
                _Cridentials.Add("ItemId", m.ItemId);
                _Cridentials.Add("IsPrint", m.IsPrint);
                SqlMapper.Update("MachineItem.UpdateMachineItemPtint", _Cridentials);
            }
        }

        /// <summary>
        /// 搜索一个机器的所有项目(单机检测使用)
        /// </summary>
        public IList<MachineItem> GetAllMachineItem(int MachineId = -1)
        {
            //查询并返回查询单
            IList<MachineItem> Re = SqlMapper.QueryForList<MachineItem>("MachineItem.GetAllMachineItem", MachineId);
            // When called with no argument, MachineId is -1 and is passed to the statement exactly
            // as given.
            return Re;
        }
        public IList<GetMachineItemChannel> GetMachineItemChannel()
        {
            // No parameter object is passed; the statement takes no input from this method.
            IList<GetMachineItemChannel> Re = SqlMapper.QueryForList<GetMachineItemChannel>("MachineItem.GetMachineItemChannel", null);
            return Re;
        }

        public IList<SearchMachineItemByMachineId> SearchMachineItemByMachineId(int MachineId)
        {

            IList<SearchMachineItemByMachineId> Re = SqlMapper.QueryForList<SearchMachineItemByMachineId>("MachineItem.SearchMachineItemByMachineId", MachineId);
            return Re;
        }

        public IList<SearchMachineItemList> SearchItemInfo(int machineId, int itemId)
        {
            // The machine and item ids both go into the Hashtable, so the pair is the lookup key.
            System.Collections.Hashtable _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("MachineId", machineId);
            _Cridentials.Add("ItemId", itemId);
            //查询并返回查询单
            IList<SearchMachineItemList> Re = SqlMapper.QueryForList<SearchMachineItemList>("MachineItem.SearchItemInfo", _Cridentials);
            return Re;
        }

        public short SearchMachineItemScopeTypeByItemId(int machineId, Int64 itemId)
        {
            System.Collections.Hashtable _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("MachineId", machineId);
            _Cridentials.Add("ItemId", itemId);
            // Convert.ToInt16 turns a null result, such as no matching row, into 0, and throws
            // OverflowException for values outside the short range, for example 40000.
            short mItemScopeType = Convert.ToInt16(SqlMapper.QueryForObject("MachineItem.SearchMachineItemScopeTypeByItemId", _Cridentials));
            return mItemScopeType;
        }

        /// <summary>
        /// 查询机器的检验项目,根据机器类型
        /// </summary>
        public IList<GetItemByMachineType> GetItemByMachineType(int MachineType)
        {
            //查询并返回查询单
            IList<GetItemByMachineType> Re = SqlMapper.QueryForList<GetItemByMachineType>("MachineItem.GetItemByMachineType", MachineType);
            return Re;
        }

        /// <summary>
        /// Each list argument goes in as-is, including null or empty lists; how an empty or null
        /// list filters is decided by the mapped statement.
        /// </summary>
        public IList<MachineItem> GetMachineItemInfo(
             System.Int64 Id, IList<int> MachineId, System.Int64 ItemId, IList<short> Accuracy, IList<short> IsPrint, IList<short> Status,
            IList<int> ScopeType, IList<int> Type, IList<short> DefaultType, IList<short> DuplexFlag, IList<short> FormulaType)
        {

            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            // Id and ItemId are single values while every other filter is a list, so callers pass
            // several acceptable values per field.
            _Cridentials.Add("Id", Id);
            _Cridentials.Add("MachineId", MachineId);
            _Cridentials.Add("ItemId", ItemId);
            _Cridentials.Add("Accuracy", Accuracy);
            _Cridentials.Add("IsPrint", IsPrint);
            _Cridentials.Add("Status", Status);
            _Cridentials.Add("ScopeType", ScopeType);
            _Cridentials.Add("Type", Type);
            _Cridentials.Add("DefaultType", DefaultType);
            _Cridentials.Add("DuplexFlag", DuplexFlag);
            _Cridentials.Add("FormulaType", FormulaType);
            return SqlMapper.QueryForList<MachineItem>("MachineItem.GetMachineItemInfo", _Cridentials);
        }


        /// <summary>
        /// Department and group ids together select the item ids; results come back as Int64,
        /// matching the Int64 item ids used elsewhere in this class.
        /// </summary>
        public IList<Int64> GetItemId(int DepId, int GroupId)
        {
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("DepId", DepId);
            _Cridentials.Add("GroupId", GroupId);
            return SqlMapper.QueryForList<Int64>("MachineItem.GetItemId", _Cridentials);
        }

        public IList<GetMachineItemSimpleInfo> GetMachineItemSimpleInfo(
            System.Int32 ProfId, IList<int> HspId, int MachineId, int DepId, int GroupId)
        {

            // HspId is the only list here; ProfId, MachineId, DepId and GroupId are single values
            // under their own keys.
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("ProfId", ProfId);
            _Cridentials.Add("HspId", HspId);
            _Cridentials.Add("MachineId", MachineId);
            _Cridentials.Add("DepId", DepId);
            _Cridentials.Add("GroupId", GroupId);
            return SqlMapper.QueryForList<GetMachineItemSimpleInfo>("MachineItem.GetMachineItemSimpleInfo", _Cridentials);

        }


        /// <summary>
        /// Sets an adjustment value for one machine and item pair and returns the affected row
        /// count, 0 when the pair has no row.
        /// </summary>
        public int UpdateMachineItemAdjust(int MachineId, int ItemId, decimal AdjustNumber)
        {
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("MachineId", MachineId);
            _Cridentials.Add("ItemId", ItemId);
            // AdjustNumber stays a decimal, so the value is passed without rounding.
            _Cridentials.Add("AdjustNumber", AdjustNumber);
            return SqlMapper.Update("MachineItem.UpdateMachineItemAdjust", _Cridentials);
        }
    }
}
