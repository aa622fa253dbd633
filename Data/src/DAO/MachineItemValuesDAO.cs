/*
 * Reads and writes machine item value rows through the MachineItemValues SQL map. Two
 * SearchMachineItemValues overloads run the same statement with a Hashtable of MachineId and
 * ItemId. DelMachineItemValues uses the same two keys, so a search and a delete with the same
 * arguments work on the same pair.
 */
using Data.Common;
using Data.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// 机器项目参考表
    /// </summary>
    public class MachineItemValuesDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the configuration file name to the base class, which provides SqlMapper.
        /// </summary>
        public MachineItemValuesDAO()
            : base("SqlMap.config")
        {

        }

        /// <summary>
        /// With no argument, MachineId is -1. Either way ItemId is fixed at -1, so the call reaches
        /// the same statement as the two-argument overload.
        /// </summary>
        public IList<MachineItemValues> SearchMachineItemValues(int MachineId = -1)
        {
            Hashtable hashMc=new Hashtable();
            hashMc.Add("MachineId",MachineId);
            // The -1 here is boxed as an int, while the two-argument overload sends a long.
            hashMc.Add("ItemId",-1);
            IList<MachineItemValues> Re = SqlMapper.QueryForList<MachineItemValues>("MachineItemValues.SearchMachineItemValues", hashMc);
            return Re;
        }
        /// <summary>
        /// Filters by the entity's properties and returns PageKey rows.
        /// </summary>
        public IList<PageKey> SearchMachineItemValuesByWhere(MachineItemValues _MachineItemValues)
        {
            //查询并返回查询单
            IList<PageKey> Re = SqlMapper.QueryForList<PageKey>("MachineItemValues.SearchMachineItemValuesByWhere", _MachineItemValues);
            return Re;
        }
        public IList<MachineItemValues> SearchMachineItemValuesByContent(IList<long> Ids)
        {
            //查询并返回查询单
            IList<MachineItemValues> Re = SqlMapper.QueryForList<MachineItemValues>("MachineItemValues.SearchMachineItemValuesByContent", Ids);
            return Re;
        }
        /// <summary>
        /// Returns the row count from SqlMapper.Update.
        /// </summary>
        public Int32 UpdateMachineItemValues(MachineItemValues _MachineItemValues)
        {
            return SqlMapper.Update("MachineItemValues.UpdateMachineItemValues", _MachineItemValues);
        }
        public void InsertMachineItemValues(MachineItemValues _MachineItemValues)
        {
            SqlMapper.Insert("MachineItemValues.InsertMachineItemValues", _MachineItemValues);
        }


        /// <summary>
        /// Deletes by one machine and one item. The count from SqlMapper.Delete is dropped.
        /// </summary>
        public void DelMachineItemValues(int MachineId, long ItemId)
        {
            Hashtable hashMc = new Hashtable();
            hashMc.Add("MachineId", MachineId);
            hashMc.Add("ItemId", ItemId);
            SqlMapper.Delete("MachineItemValues.DelMachineItemValues", hashMc);
        }
        /// <summary>
        /// The caller chooses both the machine and the item. For SearchMachineItemValues(5), C#
        /// picks the one-argument overload because this one needs two arguments.
        /// </summary>
        public IList<MachineItemValues> SearchMachineItemValues(int MachineId, long ItemId)
        {
            Hashtable hashMc = new Hashtable();
            hashMc.Add("MachineId", MachineId);
            hashMc.Add("ItemId", ItemId);
            return SqlMapper.QueryForList<MachineItemValues>("MachineItemValues.SearchMachineItemValues", hashMc);
        }
    }
}
