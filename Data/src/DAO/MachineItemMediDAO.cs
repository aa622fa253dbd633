/*
 * Handles machine item consumable rows through the MachineItemMedi SQL map. Single-row and list
 * queries hand their argument to one named statement each. The check and info queries pack five
 * named values into a Hashtable. A batch overload of UpdateMachineItemMedi replays the single-row
 * update and insert statements item by item.
 */
using Data.Common;
using Data.Model;
using System;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// 机器项目对应的耗材使用 
    /// </summary>
    public class MachineItemMediDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the configuration file name so the base class can set up SqlMapper.
        /// </summary>
        public MachineItemMediDAO()
            : base("SqlMap.config")
        {

        }

        public MachineItemMedi SearchSingleMachineItemMedi(Int64 Id)
        {
            //查询
            MachineItemMedi Re = SqlMapper.QueryForObject<MachineItemMedi>("MachineItemMedi.SearchSingleMachineItemMedi", Id);
            return Re;
        }
        public IList<PageKey> SearchMachineItemMediByWhere(MachineItemMedi _MachineItemMedi)
        {
            //查询并返回查询单
            IList<PageKey> Re = SqlMapper.QueryForList<PageKey>("MachineItemMedi.SearchMachineItemMediByWhere", _MachineItemMedi);
            return Re;
        }
        /// <summary>
        /// The id list is the parameter object as given.
        /// </summary>
        public IList<MachineItemMedi> SearchMachineItemMediByContent(IList<long> Ids)
        {
            //查询并返回查询单
            IList<MachineItemMedi> Re = SqlMapper.QueryForList<MachineItemMedi>("MachineItemMedi.SearchMachineItemMediByContent", Ids);
            return Re;
        }
        /// <summary>
        /// Returns the affected-row count for one entity.
        /// </summary>
        public Int32 UpdateMachineItemMedi(MachineItemMedi _MachineItemMedi)
        {
            return SqlMapper.Update("MachineItemMedi.UpdateMachineItemMedi", _MachineItemMedi);
        }
        /// <summary>
        /// The value that SqlMapper.Insert returns is dropped.
        /// </summary>
        public void InsertMachineItemMedi(MachineItemMedi _MachineItemMedi)
        {
            SqlMapper.Insert("MachineItemMedi.InsertMachineItemMedi", _MachineItemMedi);
        }
        public int SearchMachineItemMediCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("MachineItemMedi.SearchMachineItemMediCount", Ids);
        }

        public IList<MachineItemMedi> SearchMachineItemMediById(IList<long> Ids)
        {

            //查询并返回查询单
            IList<MachineItemMedi> Re = SqlMapper.QueryForList<MachineItemMedi>("MachineItemMedi.SearchMachineItemMediById", Ids);
            return Re;

        }

        /// <summary>
        /// Mixes list filters (MachineId, MediId, Status as shorts) with a single long ItemId and
        /// the Id. The integer comes straight from the statement.
        /// </summary>
        public int CheckMachineItemMediExists(long Id, IList<int> MachineId, IList<int> MediId, long ItemId, IList<short> Status)
        {

            // Five keys go into one Hashtable. Each must keep the spelling the mapped statement
            // expects.
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("Id", Id);
            _Cridentials.Add("MachineId", MachineId);
            _Cridentials.Add("MediId", MediId);
            _Cridentials.Add("ItemId", ItemId);
            _Cridentials.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("MachineItemMedi.CheckMachineItemMediExists", _Cridentials);
        }


        /// <summary>
        /// Takes the same five parameters as the check above and returns the matching rows.
        /// </summary>
        public IList<MachineItemMedi> GetMachineItemMediInfo(long Id, IList<int> MachineId, IList<int> MediId, long ItemId, IList<short> Status)
        {
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("Id", Id);
            _Cridentials.Add("MachineId", MachineId);
            _Cridentials.Add("MediId", MediId);
            _Cridentials.Add("ItemId", ItemId);
            _Cridentials.Add("Status", Status);
            return SqlMapper.QueryForList<MachineItemMedi>("MachineItemMedi.GetMachineItemMediInfo", _Cridentials);
        }

        /// <summary>
        /// Applies a batch by reusing the single-row update and insert statements. Every update
        /// runs before any insert. A null list throws at its foreach, and an exception from any
        /// call stops the items that remain.
        /// </summary>
        public int UpdateMachineItemMedi(IList<MachineItemMedi> _Insert, IList<MachineItemMedi> _Update)
        {

            // Per-item row counts from SqlMapper.Update are not collected.
            foreach (var item in _Update)
            {
                SqlMapper.Update("MachineItemMedi.UpdateMachineItemMedi", item);
            }

            foreach (var item in _Insert)
            {
                SqlMapper.Insert("MachineItemMedi.InsertMachineItemMedi", item);
            }
            // The result is always 1, even when both lists are empty or no row matched.
            return 1;
        }
    }
}
