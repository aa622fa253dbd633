/*
 * Reads and writes warn notice records through mapped statements in the WarnNotice namespace.
 * Single records are fetched by Id, and filtered searches return PageKey rows. The content, count
 * and by-id queries take a list of Int64 ids, which is handed to the mapper as the parameter
 * object itself. The V2 search and the two duplicate-check methods instead gather their arguments
 * into a Hashtable whose keys must match the names the mapped statements read.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;
using Newtonsoft.Json;
using System.Collections;

namespace Data.DAO
{
    public class WarnNoticeDAO : BaseIBatisDao
    {
        public WarnNoticeDAO()
            : base("SqlMap.config")
        {
        }


        public WarnNotice SearchSingleWarnNotice(Int64 Id)
        {
            // The mapped row for this Id is returned without a null check, so callers must handle
            // the case where no row comes back.
            WarnNotice objReturn = SqlMapper.QueryForObject<WarnNotice>("WarnNotice.SearchSingleWarnNotice", Id);
            return objReturn;

        }

        public IList<PageKey> SearchWarnNoticeByWhere(WarnNotice _WarnNotice)
        {
            // The WarnNotice object itself is the parameter object, so the statement reads its
            // properties as the filter values.
            IList<PageKey> objReturn = SqlMapper.QueryForList<PageKey>("WarnNotice.SearchWarnNoticeByWhere", _WarnNotice);
            return objReturn;
        }

        public IList<WarnNotice> SearchWarnNoticeByContent(IList<Int64> Ids)
        {

            IList<WarnNotice> objReturn = SqlMapper.QueryForList<WarnNotice>("WarnNotice.SearchWarnNoticeByContent", Ids);
            return objReturn;
        }

        public int UpdateWarnNotice(WarnNotice _WarnNotice)
        {
            return SqlMapper.Update("WarnNotice.UpdateWarnNotice", _WarnNotice);
        }



        public void InsertWarnNotice(WarnNotice _WarnNotice)
        {
            // No FilterHelper call is applied here, unlike the grouping-details insert; the object
            // goes to the mapper as the caller built it.
            SqlMapper.Insert("WarnNotice.InsertWarnNotice", _WarnNotice);
        }

        public int SearchWarnNoticeCount(IList<Int64> Ids)
        {

            int objReturn = SqlMapper.QueryForObject<int>("WarnNotice.SearchWarnNoticeCount", Ids);
            return objReturn;
        }

        /// <summary>
        /// 通过ID列表查询该ID的告知集合
        /// </summary>
        public IList<WarnNotice> SearchWarnNoticeById(IList<Int64> Ids)
        {

            IList<WarnNotice> objReturn = SqlMapper.QueryForList<WarnNotice>("WarnNotice.SearchWarnNoticeById", Ids);
            return objReturn;
        }


        /// <summary>
        /// 用于覆盖提醒记录重复提交
        /// </summary>
        public int CheckWarnNoticeExists(long Id, IList<int> DepId, long SendId, IList<short> Status, IList<short> Type)
        {
            // Id and SendId are longs, so they are always present as boxed values, while the three
            // list arguments may be stored as null entries. CheckWarnNoticeExists and
            // GetWarnNoticeInfo build the same five keys, so the count statement and the info
            // statement receive identical inputs.
            IDictionary _WarnNotice = new Hashtable();
            _WarnNotice.Add("Id", Id);
            _WarnNotice.Add("DepId", DepId);
            _WarnNotice.Add("SendId", SendId);
            _WarnNotice.Add("Status", Status);
            _WarnNotice.Add("Type", Type);
            int objReturn = SqlMapper.QueryForObject<int>("WarnNotice.CheckWarnNoticeExists", _WarnNotice);
            return objReturn;
        }

        /// <summary>
        /// 用于覆盖提醒记录重复提交
        /// </summary>
        public IList<WarnNotice> GetWarnNoticeInfo(long Id, IList<int> DepId, long SendId, IList<short> Status, IList<short> Type)
        {
            IDictionary _WarnNotice = new Hashtable();
            _WarnNotice.Add("Id", Id);
            _WarnNotice.Add("DepId", DepId);
            _WarnNotice.Add("SendId", SendId);
            _WarnNotice.Add("Status", Status);
            _WarnNotice.Add("Type", Type);
            IList<WarnNotice> objReturn = SqlMapper.QueryForList<WarnNotice>("WarnNotice.GetWarnNoticeInfo", _WarnNotice);
            return objReturn;
        }



        public IList<PageKey> SearchWarnNoticeByWhereV2(String Title, IList<short> Status, IList<short> Type
            , String BeginTime, String EndTime, int HspId, IList<string> ReceiveId)
        {

            // BeginTime and EndTime stay strings and are not parsed here, so their format is
            // whatever the mapped statement expects. A null Title or null list is stored as a null
            // value, which Hashtable allows.
            IDictionary _WarnNotice = new Hashtable();
            _WarnNotice.Add("Title", Title);
            _WarnNotice.Add("Status", Status);
            _WarnNotice.Add("Type", Type);
            _WarnNotice.Add("BeginTime", BeginTime);
            _WarnNotice.Add("EndTime", EndTime);
            _WarnNotice.Add("HspId", HspId);
            _WarnNotice.Add("ReceiveId", ReceiveId);


            IList<PageKey> objReturn = SqlMapper.QueryForList<PageKey>("WarnNotice.SearchWarnNoticeByWhereV2", _WarnNotice);
            return objReturn;
        }


        public IList<SearchWarnNoticeByContentV2> SearchWarnNoticeByContentV2(IList<Int64> Ids)
        {

            // Takes the same id list as SearchWarnNoticeByContent, but the rows are mapped into
            // the SearchWarnNoticeByContentV2 result type.
            IList<SearchWarnNoticeByContentV2> objReturn = SqlMapper.QueryForList<SearchWarnNoticeByContentV2>("WarnNotice.SearchWarnNoticeByContentV2", Ids);
            return objReturn;
        }
    }
}
