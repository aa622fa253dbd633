/*
 * Maps ColdBatchRel records to and from the iBATIS.NET data mapper, with each method forwarding
 * its argument to one "ColdBatchRel." statement id through the inherited SqlMapper. Single-id,
 * id-list and object-filtered reads sit beside plain insert and update. Two methods build a
 * Hashtable of named filters for existence counts and filtered listings. No state is kept between
 * calls.
 */
using System.Collections.Generic;
using System.Web;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    //ColdBatchRel对象Dao类
    public class ColdBatchRelDAO : BaseIBatisDao
    {
        public ColdBatchRelDAO()
            : base("SqlMap.config")
        { }

        // <summary>
        /// 查询单个ColdBatchRel对象
        /// </summary>
        /// <param name="Id">ColdBatchRel对象Id</param>
        /// <returns>ColdBatchRel</returns>
        public ColdBatchRel SearchSingleColdBatchRel(long Id)
        {
            ColdBatchRel single = SqlMapper.QueryForObject<ColdBatchRel>("ColdBatchRel.SearchSingleColdBatchRel", Id);
            return single;
        }

        /// <summary>
        /// 分页查询ColdBatchRel对象
        /// </summary>
        /// <param name="_ColdBatchRel">ColdBatchRel对象</param>
        public IList<PageKey> SearchColdBatchRelByWhere(ColdBatchRel _ColdBatchRel)
        {
            // Returns only PageKey rows; the ColdBatchRel argument is the parameter object the
            // statement filters on.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("ColdBatchRel.SearchColdBatchRelByWhere", _ColdBatchRel);
            return list;
        }

        public IList<ColdBatchRel> SearchColdBatchRelByContent(IList<long> Ids)
        {
            IList<ColdBatchRel> list = SqlMapper.QueryForList<ColdBatchRel>("ColdBatchRel.SearchColdBatchRelByContent", Ids);
            return list;
        }

        /// <summary>
        /// 修改ColdBatchRel对象
        /// </summary>
        /// <param name="_ColdBatchRel">ColdBatchRel对象</param>
        public int UpdateColdBatchRel(ColdBatchRel _ColdBatchRel)
        {
            return SqlMapper.Update("ColdBatchRel.UpdateColdBatchRel", _ColdBatchRel);
        }

        /// <summary>
        /// 新增ColdBatchRel对象
        /// </summary>
        /// <param name="_ColdBatchRel">ColdBatchRel对象</param>
        public void InsertColdBatchRel(ColdBatchRel _ColdBatchRel)
        {
            SqlMapper.Insert("ColdBatchRel.InsertColdBatchRel", _ColdBatchRel);
        }

        /// <summary>
        ///查询ColdBatchRel数量
        /// </summary>
        /// <param name="Ids">id数组</param>
        /// <returns>ColdBatchRel数量</returns>
        public int SearchColdBatchRelCount(IList<long> Ids)
        {
            int count = SqlMapper.QueryForObject<int>("ColdBatchRel.SearchColdBatchRelCount", Ids);
            return count;
        }

        public IList<ColdBatchRel> SearchColdBatchRelById(IList<long> Ids)
        {
            IList<ColdBatchRel> list = SqlMapper.QueryForList<ColdBatchRel>("ColdBatchRel.SearchColdBatchRelById", Ids);
            return list;
        }

        /// <summary>
        /// Bundles Id, BatchId and the Status list into a Hashtable keyed by those exact names,
        /// which the mapped statement must use. It returns the statement's count as an int.
        /// </summary>
        public int CheckColdBatchRelExists(long Id,long BatchId,IList<short> Status)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id",Id);
            parameters.Add("BatchId",BatchId);
            parameters.Add("Status",Status);
            int count = SqlMapper.QueryForObject<int>("ColdBatchRel.CheckColdBatchRelExists",parameters);
            return count;
        }

        /// <summary>
        /// Adds a fourth key, TimeLimit, next to the keys used by CheckColdBatchRelExists. Callers
        /// that omit the argument send the string "Cache". The rows are returned as a list, which
        /// is empty when nothing matches.
        /// </summary>
        public IList<ColdBatchRel> GetColdBatchRelInfo(long Id, long BatchId, IList<short> Status,string TimeLimit = "Cache")
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("BatchId", BatchId);
            parameters.Add("Status", Status);
            parameters.Add("TimeLimit", TimeLimit);
            IList<ColdBatchRel> list = SqlMapper.QueryForList<ColdBatchRel>("ColdBatchRel.GetColdBatchRelInfo", parameters);
            return list;
        }
    }
}
