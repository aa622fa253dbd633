/*
 * Wraps the InfSoftDealers statements from SqlMap.config: single-row, keyed, by-id-list and count
 * queries, plus update and insert, each one call on the inherited SqlMapper. The two filter
 * methods take the same four arguments and build identical Hashtables. One returns the int from
 * CheckInfSoftDealersExists and the other the matching rows, so the same filter can be checked and
 * then loaded. No state is held between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InfSoftDealersDAO : BaseIBatisDao
    {
        public InfSoftDealersDAO() : base("SqlMap.config") { }
        /// <summary>
        /// 单条查询
        /// </summary>
        /// <returns></returns>
        public InfSoftDealers SearchSingleInfSoftDealers(long Id)
        {
            InfSoftDealers _InfSoftDealers = SqlMapper.QueryForObject<InfSoftDealers>("InfSoftDealers.SearchSingleInfSoftDealers", Id);
            return _InfSoftDealers;
        }

        /// <summary>
        /// 条件查询
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInfSoftDealersByWhere(InfSoftDealers _InfSoftDealers)
        {
            // Returns PageKey rows rather than InfSoftDealers objects; full rows come from the
            // methods that take Int64 id lists.
            IList<PageKey> lst_key = SqlMapper.QueryForList<PageKey>("InfSoftDealers.SearchInfSoftDealersByWhere", _InfSoftDealers);
            return lst_key;
        }

        /// <summary>
        /// 根据Id查询
        /// </summary>
        /// <returns></returns>
        public IList<InfSoftDealers> SearchInfSoftDealersByContent(IList<Int64> Ids)
        {
            IList<InfSoftDealers> _InfSoftDealersbyWhere = SqlMapper.QueryForList<InfSoftDealers>("InfSoftDealers.SearchInfSoftDealersByContent", Ids);
            return _InfSoftDealersbyWhere;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="_InfSoftDealers"></param>
        /// <returns></returns>
        public int UpdateInfSoftDealers(InfSoftDealers _InfSoftDealers)
        {
            // Returns the affected-row count from the mapper; 0 means nothing was updated.
            return SqlMapper.Update("InfSoftDealers.UpdateInfSoftDealers", _InfSoftDealers);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="_InfSoftDealers"></param>
        public void InsertInfSoftDealers(InfSoftDealers _InfSoftDealers)
        {
            // Any value Insert returns is discarded here.
            SqlMapper.Insert("InfSoftDealers.InsertInfSoftDealers", _InfSoftDealers);
        }

        /// <summary>
        /// 判断多ID情况下有几个记录数
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchInfSoftDealersCount(IList<Int64> Ids)
        {
            // The id list is passed as the whole parameter object and the count is read back as
            // one int.
            return SqlMapper.QueryForObject<int>("InfSoftDealers.SearchInfSoftDealersCount", Ids);
        }
        /// <summary>
        /// 多条查询
        /// </summary>
        /// <returns></returns>
        public IList<InfSoftDealers> SearchInfSoftDealersById(IList<Int64> Ids)
        {
            IList<InfSoftDealers> _InfSoftDealersbyWhere = SqlMapper.QueryForList<InfSoftDealers>("InfSoftDealers.SearchInfSoftDealersById", Ids);
            return _InfSoftDealersbyWhere;
        }
        //查询软件经销商是否存在
        public int CheckInfSoftDealersExists(Int64 Id,
            IList<int> SoftId, IList<short> Status, Int64 DealersId)
        {
            // Id and DealersId are single Int64 values while SoftId and Status are lists, so the
            // statement receives a mix of scalars and collections under these keys.
            IDictionary prams = new Hashtable();
            prams.Add("Id", Id);
            prams.Add("SoftId", SoftId);
            prams.Add("Status", Status);
            prams.Add("DealersId", DealersId);
            return SqlMapper.QueryForObject<int>("InfSoftDealers.CheckInfSoftDealersExists", prams);
        }

        //获取配置信息
        public IList<InfSoftDealers> GetInfSoftDealersInfo(Int64 Id,
            IList<int> SoftId, IList<short> Status, Int64 DealersId)
        {
            // Uses the same four keys as CheckInfSoftDealersExists; if the filter changes, both
            // methods and their statements must change together to stay consistent.
            IDictionary prams = new Hashtable();
            prams.Add("Id", Id);
            prams.Add("SoftId", SoftId);
            prams.Add("Status", Status);
            prams.Add("DealersId", DealersId);
            IList<InfSoftDealers> _SoftDealers = SqlMapper.QueryForList<InfSoftDealers>("InfSoftDealers.GetInfSoftDealersInfo", prams);
            return _SoftDealers;
        }
    }
}
