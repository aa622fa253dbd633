/*
 * Gives data access to machine item extra rows, with one method per named statement of the
 * MachineItemExtra SQL map. Keyed reads, filtered page-key reads, id-list reads, count, insert and
 * update pass their argument straight to the mapper. The check and info queries instead build a
 * Hashtable of Id, machine ids and item ids.
 */
using Data.Common;
using Data.Model;
using System;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// 机器项目附加表
    /// </summary>
    public class MachineItemExtraDAO : BaseIBatisDao
    {
        /// <summary>
        /// Loads the mapper configuration through the base class.
        /// </summary>
        public MachineItemExtraDAO()
            : base("SqlMap.config")
        {

        }

        /// <summary>
        /// Reads one extra row by key.
        /// </summary>
        public MachineItemExtra SearchSingleMachineItemExtra(Int64 Id)
        {
            //查询
            MachineItemExtra Re = SqlMapper.QueryForObject<MachineItemExtra>("MachineItemExtra.SearchSingleMachineItemExtra", Id);
            return Re;
        }
        /// <summary>
        /// Filters by the entity's properties and returns PageKey rows.
        /// </summary>
        public IList<PageKey> SearchMachineItemExtraByWhere(MachineItemExtra _MachineItemExtra)
        {
            //查询并返回查询单
            IList<PageKey> Re = SqlMapper.QueryForList<PageKey>("MachineItemExtra.SearchMachineItemExtraByWhere", _MachineItemExtra);
            return Re;
        }
        public IList<MachineItemExtra> SearchMachineItemExtraByContent(IList<long> Ids)
        {
            //查询并返回查询单
            IList<MachineItemExtra> Re = SqlMapper.QueryForList<MachineItemExtra>("MachineItemExtra.SearchMachineItemExtraByContent", Ids);
            return Re;
        }
        /// <summary>
        /// The result is the affected-row count from SqlMapper.Update.
        /// </summary>
        public Int32 UpdateMachineItemExtra(MachineItemExtra _MachineItemExtra)
        {
            return SqlMapper.Update("MachineItemExtra.UpdateMachineItemExtra", _MachineItemExtra);
        }
        /// <summary>
        /// The return value of SqlMapper.Insert is not passed on.
        /// </summary>
        public void InsertMachineItemExtra(MachineItemExtra _MachineItemExtra)
        {
            SqlMapper.Insert("MachineItemExtra.InsertMachineItemExtra", _MachineItemExtra);
        }
        /// <summary>
        /// Returns a single integer computed by the statement over the id list.
        /// </summary>
        public int SearchMachineItemExtraCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("MachineItemExtra.SearchMachineItemExtraCount", Ids);
        }

        public IList<MachineItemExtra> SearchMachineItemExtraById(IList<long> Ids)
        {

            //查询并返回查询单
            IList<MachineItemExtra> Re = SqlMapper.QueryForList<MachineItemExtra>("MachineItemExtra.SearchMachineItemExtraById", Ids);
            return Re;

        }

        /// <summary>
        /// MachineId and ItemId both go in as lists. The integer result comes straight from the
        /// statement.
        /// </summary>
        public System.Int32 CheckMachineItemExtraExists(
            System.Int64 Id, IList<int> MachineId, IList<int> ItemId)
        {

            // The key names must match the names referenced in the mapped statement.
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("Id", Id);
            _Cridentials.Add("MachineId", MachineId);
            _Cridentials.Add("ItemId", ItemId);
            return SqlMapper.QueryForObject<System.Int32>("MachineItemExtra.CheckMachineItemExtraExists", _Cridentials);
        }


        /// <summary>
        /// Same three named values as the check above, but returns full extra rows.
        /// </summary>
        public IList<MachineItemExtra> GetMachineItemExtraInfo(
            System.Int64 Id, IList<int> MachineId, IList<int> ItemId)
        {
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("Id", Id);
            _Cridentials.Add("MachineId", MachineId);
            _Cridentials.Add("ItemId", ItemId);
            return SqlMapper.QueryForList<MachineItemExtra>("MachineItemExtra.GetMachineItemExtraInfo", _Cridentials);
        }

    }
}
