/*
 * Gives thin data access for TatRoom rows: each method passes its argument, an Id list or a
 * Hashtable of filters, to one named TatRoom statement on the inherited SqlMapper. It returns the
 * mapped result as is, with no transaction or row-count check.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using System.Data.SqlClient;

namespace Data.DAO
{
    public class TatRoomDAO : BaseIBatisDao
    {
        public TatRoomDAO()
            : base("SqlMap.config")
        {
        }

        public TatRoom SearchSingleTatRoom(long Id)
        {
            TatRoom _TatRoom = this.SqlMapper.QueryForObject<TatRoom>("TatRoom.SearchSingleTatRoom", Id);
            return _TatRoom;
        }

        public IList<PageKey> SearchTatRoomByWhere(TatRoom _TatRoom)
        {
            IList<PageKey> result = SqlMapper.QueryForList<PageKey>("TatRoom.SearchTatRoomByWhere", _TatRoom);
            return result;
        }

        public IList<TatRoom> SearchTatRoomByContent(IList<long> Ids)
        {
            IList<TatRoom> result = SqlMapper.QueryForList<TatRoom>("TatRoom.SearchTatRoomByContent", Ids);
            return result;
        }

        /// <summary>
        /// Returns the affected row count; nothing in this class checks it, so callers must.
        /// </summary>
        public int UpdateTatRoom(TatRoom _TatRoom)
        {
            return SqlMapper.Update("TatRoom.UpdateTatRoom", _TatRoom);
        }

        public void InsertTatRoom(TatRoom _TatRoom)
        {
            SqlMapper.Insert("TatRoom.InsertTatRoom", _TatRoom);
        }

        /// <summary>
        /// Counts rows whose Id is in the list; the list is the whole parameter object.
        /// </summary>
        public int SearchTatRoomCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("TatRoom.SearchTatRoomCount", Ids);
        }

        public IList<TatRoom> SearchTatRoomById(IList<long> Ids)
        {
            IList<TatRoom> result = SqlMapper.QueryForList<TatRoom>("TatRoom.SearchTatRoomById", Ids);
            return result;
        }

        /// <summary>
        /// Builds the same four-key Hashtable as GetTatRoomInfo, so this count and that list share
        /// filters; Status, HspId and DepId are lists, while Id is a single value.
        /// </summary>
        public int CheckTatRoomExists(long Id, IList<short> Status, IList<int> HspId, IList<int> DepId)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("Status", Status);
            param.Add("HspId", HspId);
            param.Add("DepId", DepId);
            return SqlMapper.QueryForObject<int>("TatRoom.CheckTatRoomExists", param);
        }

        public IList<TatRoom> GetTatRoomInfo(long Id, IList<short> Status, IList<int> HspId, IList<int> DepId)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("Status", Status);
            param.Add("HspId", HspId);
            param.Add("DepId", DepId);
            return SqlMapper.QueryForList<TatRoom>("TatRoom.GetTatRoomInfo", param);
        }
    }
}
