/*
 * Reads and writes machine item channel rows through named statements of the MachineItemChannel
 * SQL map. Lookups by key, id list or entity pass their argument straight through. The check and
 * info queries pack an Id plus lists of machine and item ids into a Hashtable. Three methods work
 * on one machine and one item at a time and share a two-entry Hashtable of the same shape, so they
 * address the same rows. Nothing is cached between calls.
 */
using Data.Common;
using Data.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// 机器项目渠道
    /// </summary>
    public class MachineItemChannelDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the configuration file name to the base class, which provides SqlMapper.
        /// </summary>
        public MachineItemChannelDAO()
            : base("SqlMap.config")
        {

        }

        /// <summary>
        /// Fetches one channel row by key.
        /// </summary>
        public MachineItemChannel SearchSingleMachineItemChannel(Int64 Id)
        {
            //查询
            MachineItemChannel Re = SqlMapper.QueryForObject<MachineItemChannel>("MachineItemChannel.SearchSingleMachineItemChannel", Id);
            return Re;
        }
        /// <summary>
        /// The entity's properties act as filters, and results map to PageKey instead of channel
        /// rows.
        /// </summary>
        public IList<PageKey> SearchMachineItemChannelByWhere(MachineItemChannel _MachineItemChannel)
        {
            //查询并返回查询单
            IList<PageKey> Re = SqlMapper.QueryForList<PageKey>("MachineItemChannel.SearchMachineItemChannelByWhere", _MachineItemChannel);
            return Re;
        }
        public IList<MachineItemChannel> SearchMachineItemChannelByContent(IList<long> Ids)
        {
            //查询并返回查询单
            IList<MachineItemChannel> Re = SqlMapper.QueryForList<MachineItemChannel>("MachineItemChannel.SearchMachineItemChannelByContent", Ids);
            return Re;
        }
        /// <summary>
        /// Returns the number of rows that SqlMapper.Update reports changed.
        /// </summary>
        public Int32 UpdateMachineItemChannel(MachineItemChannel _MachineItemChannel)
        {
            return SqlMapper.Update("MachineItemChannel.UpdateMachineItemChannel", _MachineItemChannel);
        }
        /// <summary>
        /// The result of SqlMapper.Insert is dropped.
        /// </summary>
        public void InsertMachineItemChannel(MachineItemChannel _MachineItemChannel)
        {
            SqlMapper.Insert("MachineItemChannel.InsertMachineItemChannel", _MachineItemChannel);
        }
        public int SearchMachineItemChannelCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("MachineItemChannel.SearchMachineItemChannelCount", Ids);
        }

        public IList<MachineItemChannel> SearchMachineItemChannelById(IList<long> Ids)
        {

            //查询并返回查询单
            IList<MachineItemChannel> Re = SqlMapper.QueryForList<MachineItemChannel>("MachineItemChannel.SearchMachineItemChannelById", Ids);
            return Re;

        }

        /// <summary>
        /// Both MachineId and ItemId go in as lists here, unlike the single values in the methods
        /// below. The integer comes straight from the statement.
        /// </summary>
        public System.Int32 CheckMachineItemChannelExists(
            System.Int64 Id, IList<int> MachineId, IList<int> ItemId)
        {

            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("Id", Id);
            _Cridentials.Add("MachineId", MachineId);
            _Cridentials.Add("ItemId", ItemId);
            return SqlMapper.QueryForObject<System.Int32>("MachineItemChannel.CheckMachineItemChannelExists", _Cridentials);
        }

        /// <summary>
        /// Deletes by one machine and one item. The row count that SqlMapper.Delete returns is
        /// dropped, so the caller cannot tell whether anything was removed.
        /// </summary>
        public void DelMachineItemChannel(int MachineId, Int64 ItemId)
        {
            // MachineId is boxed as an int and ItemId as a long. SearchMachineItemChannel and
            // GetChannel build the same two keys with the same types.
            Hashtable hashMc = new Hashtable();
            hashMc.Add("MachineId", MachineId);
            hashMc.Add("ItemId", ItemId);
            SqlMapper.Delete("MachineItemChannel.DelMachineItemChannel", hashMc);
        }
        /// <summary>
        /// Returns full channel rows for the same machine and item pair that the delete uses.
        /// </summary>
        public IList<MachineItemChannel> SearchMachineItemChannel(int MachineId, Int64 ItemId)
        {
            Hashtable hashMc = new Hashtable();
            hashMc.Add("MachineId", MachineId);
            hashMc.Add("ItemId", ItemId);
            return SqlMapper.QueryForList<MachineItemChannel>("MachineItemChannel.SearchMachineItemChannel", hashMc);
        }

        /// <summary>
        /// Returns only string values from the GetChannel statement, not whole channel rows.
        /// </summary>
        public IList<string> GetChannel(int MachineId, Int64 ItemId) {
            Hashtable hashMc = new Hashtable();
            hashMc.Add("MachineId", MachineId);
            hashMc.Add("ItemId", ItemId);
            return SqlMapper.QueryForList<string>("MachineItemChannel.GetChannel", hashMc);
        }

        /// <summary>
        /// Takes the same parameter shape as CheckMachineItemChannelExists but returns the matching
        /// rows, not a number.
        /// </summary>
        public IList<MachineItemChannel> GetMachineItemChannelInfo(
            System.Int64 Id, IList<int> MachineId, IList<int> ItemId)
        {
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("Id", Id);
            _Cridentials.Add("MachineId", MachineId);
            _Cridentials.Add("ItemId", ItemId);
            return SqlMapper.QueryForList<MachineItemChannel>("MachineItemChannel.GetMachineItemChannelInfo", _Cridentials);
        }

    }
}
