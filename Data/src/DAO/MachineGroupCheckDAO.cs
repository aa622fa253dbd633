/*
 * Reads and writes MachineGroupCheck data through named iBATIS statements in the MachineGroupCheck
 * namespace of the SQL map loaded from SqlMap.config. The simple methods pass an id, an id list or
 * the entity itself straight through as the statement parameter. The methods that take several
 * filters pack them into a Hashtable, and the mapped SQL reads those values by key name.
 * SearchMachineGroupCheckByWhere yields PageKey rows, while the ByContent, ById and Count methods
 * take an id list. The batch UpdateMachineGroupCheck overload runs the same update and insert
 * statements as the single-row methods, one per item.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// Holds no state of its own; each method sends one or more statements and returns the mapper's
    /// result unchanged, or a constant in the batch method.
    /// </summary>
    public class MachineGroupCheckDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every DAO in these files passes the same config name, so all of them resolve their
        /// statement ids against one SQL map configuration.
        /// </summary>
        public MachineGroupCheckDAO() : base("SqlMap.config")
        {
        }


        /// <summary>
        /// 查
        /// </summary>
        public MachineGroupCheck SearchSingleMachineGroupCheck(long Id)
        {
            // The id goes in as a bare scalar, so the mapped statement uses it as its single
            // parameter value rather than as a named property.
            var query = SqlMapper.QueryForObject<MachineGroupCheck>("MachineGroupCheck.SearchSingleMachineGroupCheck", Id);
            return query;
        }


        /// <summary>
        /// 查
        /// </summary>
        public IList<PageKey> SearchMachineGroupCheckByWhere(MachineGroupCheck _MachineGroupCheck)
        {
            // The whole entity is the parameter object, so the mapped SQL can filter on any of its
            // properties; the result is PageKey rows, not MachineGroupCheck entities.
            var query = SqlMapper.QueryForList<PageKey>("MachineGroupCheck.SearchMachineGroupCheckByWhere", _MachineGroupCheck);
            return query;
        }


        /// <summary>
        /// 查
        /// </summary>
        public IList<MachineGroupCheck> SearchMachineGroupCheckByContent(IList<long> Ids)
        {
            // The id list itself is the parameter, so the statement works over the collection;
            // what an empty list selects is up to the mapped SQL.
            var query = SqlMapper.QueryForList<MachineGroupCheck>("MachineGroupCheck.SearchMachineGroupCheckByContent", Ids);
            return query;
        }


        /// <summary>
        /// 改
        /// </summary>
        public int UpdateMachineGroupCheck(MachineGroupCheck _MachineGroupCheck)
        {

            // Update returns the number of affected rows, and that number is passed straight back;
            // 0 means nothing matched the statement's condition.
            var update = SqlMapper.Update("MachineGroupCheck.UpdateMachineGroupCheck", _MachineGroupCheck);
            return update;
        }


        /// <summary>
        /// 增
        /// </summary>
        public void InsertMachineGroupCheck(MachineGroupCheck _MachineGroupCheck)
        {
            // The value Insert returns is discarded, so this method gives callers no generated
            // key.
            SqlMapper.Insert("MachineGroupCheck.InsertMachineGroupCheck", _MachineGroupCheck);

        }


        /// <summary>
        /// 查数量
        /// </summary>
        public int SearchMachineGroupCheckCount(IList<long> Ids)
        {
            // Takes the same id-list parameter as the ById and ByContent queries and reads the
            // single result as an int.
            var Count = SqlMapper.QueryForObject<int>("MachineGroupCheck.SearchMachineGroupCheckCount", Ids);
            return Count;
        }
        
        
        /// <summary>
        /// 查
        /// </summary>
        public IList<MachineGroupCheck> SearchMachineGroupCheckById(IList<long> Ids)
        {
            var query = SqlMapper.QueryForList<MachineGroupCheck>("MachineGroupCheck.SearchMachineGroupCheckById", Ids);
            return query;
        }

        /// <summary>
        /// 检测该仪器小组项目检验类型是否存在
        /// </summary>
        public int CheckMachineGroupCheckExists(IList<int> MachineId, long GroupId, long ItemId, long Id, IList<short> Status)
        {
            // The key strings must match the names the mapped statement binds, so renaming one
            // here without changing the SQL map breaks that filter; MachineId and Status go in as
            // lists, GroupId, ItemId and Id as scalars.
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            _dat.Add("ItemId", ItemId);
            _dat.Add("Id", Id);
            _dat.Add("Status", Status);
            // The result is a plain int rather than a bool, so deciding what counts as existing is
            // left to the caller.
            var Query = SqlMapper.QueryForObject<int>("MachineGroupCheck.CheckMachineGroupCheckExists", _dat);
            return Query;

        }

        /// <summary>
        /// 检测该仪器小组项目检验类型信息
        /// </summary>
        public IList<MachineGroupCheck> GetMachineGroupCheckInfo(IList<int> MachineId, long GroupId, long ItemId, long Id, IList<short> Status)
        {
            // Builds exactly the same five keys as CheckMachineGroupCheckExists, so one set of
            // filter values serves both; this statement returns the matching rows instead of a
            // number.
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            _dat.Add("ItemId", ItemId);
            _dat.Add("Id", Id);
            _dat.Add("Status", Status);
            var Query = SqlMapper.QueryForList<MachineGroupCheck>("MachineGroupCheck.GetMachineGroupCheckInfo", _dat);
            return Query;

        }

        /// <summary>
        /// 根据机器核检验类型
        /// </summary>
        public IList<ComparerM> GetMachineGroupCheckByMachineId(long MachineId, long GroupId, int Status)
        {
            // Unlike the lookups above, MachineId and Status are single values here, and the rows
            // map to ComparerM.
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            _dat.Add("Status", Status);
            var Query = SqlMapper.QueryForList<ComparerM>("MachineGroupCheck.GetMachineGroupCheckByMachineId", _dat);
            return Query;
        }

        /// <summary>
        /// 修改检验类型
        /// </summary>
        public int UpdateMachineGroupCheck(IList<MachineGroupCheck> _Insert, IList<MachineGroupCheck> _Update)
        {
            // Updates run before inserts, and nothing here opens a transaction; if a statement
            // throws, the loop stops and the later items are not sent, and a null list throws
            // NullReferenceException when its loop starts.
            foreach (var _update in _Update)
            {
                SqlMapper.Update("MachineGroupCheck.UpdateMachineGroupCheck", _update);
            }
            foreach (var _Insert1 in _Insert)
            {
                SqlMapper.Insert("MachineGroupCheck.InsertMachineGroupCheck", _Insert1);
            }

            // Once both loops finish, the method returns the constant 1, even when both lists are
            // empty; it is not a row count.
            return 1;
        }

        /// <summary>
        /// 根据仪器小组获取检验类型
        /// </summary>
        public IList<GetMachineCheckItemByGroup> GetMachineCheckItemByGroup(int MachineId, IList<string> GroupId)
        {
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);

            // GroupId is a list of strings while MachineId is a single int, so one call covers
            // several groups of one machine.
            _dat.Add("GroupId", GroupId);
            var Query = SqlMapper.QueryForList<GetMachineCheckItemByGroup>("MachineGroupCheck.GetMachineCheckItemByGroup", _dat);
            return Query;
        }
    }
}
