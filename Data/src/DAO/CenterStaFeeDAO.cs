/*
 * Wraps the CenterStaFee mapped statements of the iBATIS.NET data mapper in typed methods, one
 * statement id per call. The methods cover lookups by id or id list, paged key searches, existence
 * counts, filtered listings, inserts, updates and a bulk delete. Every method reaches the database
 * through the SqlMapper member inherited from BaseIBatisDao. The class keeps no state of its own
 * and needs no call order. The batch overload of UpdateCenterStaFee reuses the same insert and
 * update statement ids as the single-object methods.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    //CenterStaFee对象Dao类
    public class CenterStaFeeDAO : BaseIBatisDao
    {
        /// <summary>
        /// Hands the mapper configuration name to the base class; each DAO in this namespace passes
        /// the same name.
        /// </summary>
        public CenterStaFeeDAO()
            : base("SqlMap.config")
        { }

        // <summary>
        /// 查询单个CenterStaFee对象
        /// </summary>
        /// <param name="Id">CenterStaFee对象Id</param>
        /// <returns>CenterStaFee</returns>
        public CenterStaFee SearchSingleCenterStaFee(long Id)
        {
            CenterStaFee single = SqlMapper.QueryForObject<CenterStaFee>("CenterStaFee.SearchSingleCenterStaFee", Id);
            return single;
        }

        /// <summary>
        /// 分页查询CenterStaFee对象
        /// </summary>
        /// <param name="_CenterStaFee">CenterStaFee对象</param>
        public IList<PageKey> SearchCenterStaFeeByWhere(CenterStaFee _CenterStaFee)
        {
            // Yields PageKey rows, not CenterStaFee entities; the passed object serves only as the
            // parameter source for the search.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("CenterStaFee.SearchCenterStaFeeByWhere", _CenterStaFee);
            return list;
        }

        public IList<CenterStaFee> SearchCenterStaFeeByContent(IList<long> Ids)
        {
            IList<CenterStaFee> list = SqlMapper.QueryForList<CenterStaFee>("CenterStaFee.SearchCenterStaFeeByContent", Ids);
            return list;
        }

        /// <summary>
        /// 修改CenterStaFee对象
        /// </summary>
        /// <param name="_CenterStaFee">CenterStaFee对象</param>
        public int UpdateCenterStaFee(CenterStaFee _CenterStaFee)
        {
            return SqlMapper.Update("CenterStaFee.UpdateCenterStaFee", _CenterStaFee);
        }

        /// <summary>
        /// 新增CenterStaFee对象
        /// </summary>
        /// <param name="_CenterStaFee">CenterStaFee对象</param>
        public void InsertCenterStaFee(CenterStaFee _CenterStaFee)
        {
            SqlMapper.Insert("CenterStaFee.InsertCenterStaFee", _CenterStaFee);
        }

        /// <summary>
        ///查询CenterStaFee数量
        /// </summary>
        /// <param name="Ids">id数组</param>
        /// <returns>CenterStaFee数量</returns>
        public int SearchCenterStaFeeCount(IList<long> Ids)
        {
            int count = SqlMapper.QueryForObject<int>("CenterStaFee.SearchCenterStaFeeCount", Ids);
            return count;
        }

        public IList<CenterStaFee> SearchCenterStaFeeById(IList<long> Ids)
        {
            IList<CenterStaFee> list = SqlMapper.QueryForList<CenterStaFee>("CenterStaFee.SearchCenterStaFeeById", Ids);
            return list;
        }

        /// <summary>
        /// Packs the four filters into a Hashtable whose keys must match the names the mapped
        /// statement reads. Status is added as the list object itself, not as separate values. The
        /// statement's count comes back as an int rather than a bool.
        /// </summary>
        public int CheckCenterStaFeeExists(long Id,long CenterStaId,long DictFeeId,IList<short> Status)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("CenterStaId", CenterStaId);
            parameters.Add("DictFeeId", DictFeeId);
            parameters.Add("Status", Status);
            int count = SqlMapper.QueryForObject<int>("CenterStaFee.CheckCenterStaFeeExists", parameters);
            return count;
        }

        /// <summary>
        /// Uses the same keys as CheckCenterStaFeeExists, but here CenterStaId is a list of ids
        /// rather than one long, and the matching rows are returned instead of a count.
        /// </summary>
        public IList<CenterStaFee> GetCenterStaFeeInfo(long Id, IList<long> CenterStaId, long DictFeeId, IList<short> Status)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("CenterStaId", CenterStaId);
            parameters.Add("DictFeeId", DictFeeId);
            parameters.Add("Status", Status);
            IList<CenterStaFee> list = SqlMapper.QueryForList<CenterStaFee>("CenterStaFee.GetCenterStaFeeInfo", parameters);
            return list;
        }

        public IList<long> GetCenterStaFeeDictFeeId(short Type)
        {
            IList<long> list = SqlMapper.QueryForList<long>("CenterStaFee.GetCenterStaFeeDictFeeId", Type);
            return list;
        }

        /// <summary>
        /// Passes a null parameter object, so this code gives the statement no filter values; the
        /// result is the affected-row count from the mapper.
        /// </summary>
        public int DeleteCenterStaFeeInfo()
        {
            return SqlMapper.Delete("CenterStaFee.DeleteCenterStaFeeInfo", null);
        }

        /// <summary>
        /// Runs every item in Insert through the insert statement first, then every item in Update
        /// through the update statement, with one mapper call per item. Both lists must be
        /// non-null, because foreach over null throws.
        /// </summary>
        public int UpdateCenterStaFee(IList<CenterStaFee> Insert, IList<CenterStaFee> Update)
        {
            foreach (var i in Insert)
            {
                SqlMapper.Insert("CenterStaFee.InsertCenterStaFee", i);
            }
            foreach (var u in Update)
            {
                SqlMapper.Update("CenterStaFee.UpdateCenterStaFee", u);
            }
            // Returns 1 once both loops finish, whatever the individual update counts were; an
            // exception from any call ends the method, and later items are never sent.
            return 1;
        }
    }
}
