/*
 * Provides typed access to ContagionFee rows through "ContagionFee." statement ids on the
 * inherited SqlMapper of the iBATIS.NET data mapper. The methods cover single and id-list reads, a
 * paged key search, insert and update. A count and a listing both filter on Id, a Status list, a
 * ContagionId list and a single FeeId, passed as a Hashtable. The class keeps no state between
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
    //ContagionFee对象Dao类
    public class ContagionFeeDAO : BaseIBatisDao
    {
        public ContagionFeeDAO()
            : base("SqlMap.config")
        { }

        // <summary>
        /// 查询单个ContagionFee对象
        /// </summary>
        /// <param name="Id">ContagionFee对象Id</param>
        /// <returns>ContagionFee</returns>
        public ContagionFee SearchSingleContagionFee(long Id)
        {
            ContagionFee single = SqlMapper.QueryForObject<ContagionFee>("ContagionFee.SearchSingleContagionFee", Id);
            return single;
        }

        /// <summary>
        /// 分页查询ContagionFee对象
        /// </summary>
        /// <param name="_ContagionFee">ContagionFee对象</param>
        public IList<PageKey> SearchContagionFeeByWhere(ContagionFee _ContagionFee)
        {
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("ContagionFee.SearchContagionFeeByWhere", _ContagionFee);
            return list;
        }

        public IList<ContagionFee> SearchContagionFeeByContent(IList<long> Ids)
        {
            IList<ContagionFee> list = SqlMapper.QueryForList<ContagionFee>("ContagionFee.SearchContagionFeeByContent", Ids);
            return list;
        }

        /// <summary>
        /// 修改ContagionFee对象
        /// </summary>
        /// <param name="_ContagionFee">ContagionFee对象</param>
        public int UpdateContagionFee(ContagionFee _ContagionFee)
        {
            // Returns the affected-row count that the mapper reports for the update statement.
            return SqlMapper.Update("ContagionFee.UpdateContagionFee", _ContagionFee);
        }

        /// <summary>
        /// 新增ContagionFee对象
        /// </summary>
        /// <param name="_ContagionFee">ContagionFee对象</param>
        public void InsertContagionFee(ContagionFee _ContagionFee)
        {
            SqlMapper.Insert("ContagionFee.InsertContagionFee", _ContagionFee);
        }

        /// <summary>
        ///查询ContagionFee数量
        /// </summary>
        /// <param name="Ids">id数组</param>
        /// <returns>ContagionFee数量</returns>
        public int SearchContagionFeeCount(IList<long> Ids)
        {
            int count = SqlMapper.QueryForObject<int>("ContagionFee.SearchContagionFeeCount", Ids);
            return count;
        }

        public IList<ContagionFee> SearchContagionFeeById(IList<long> Ids)
        {
            IList<ContagionFee> list = SqlMapper.QueryForList<ContagionFee>("ContagionFee.SearchContagionFeeById", Ids);
            return list;
        }

        /// <summary>
        /// Builds a Hashtable whose key names Id, Status, ContagionId and FeeId must match the
        /// mapped statement. FeeId is one long, while Status and ContagionId are lists. The
        /// statement's count is returned.
        /// </summary>
        public int CheckContagionFeeExists(long Id, IList<short> Status, IList<int> ContagionId,long FeeId)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("Status", Status);
            parameters.Add("ContagionId", ContagionId);
            parameters.Add("FeeId", FeeId);
            int count = SqlMapper.QueryForObject<int>("ContagionFee.CheckContagionFeeExists", parameters);
            return count;
        }

        /// <summary>
        /// Sends the same four keys as CheckContagionFeeExists and returns the matching
        /// ContagionFee rows instead of a count.
        /// </summary>
        public IList<ContagionFee> GetContagionFeeInfo(long Id, IList<short> Status, IList<int> ContagionId, long FeeId)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("Status", Status);
            parameters.Add("ContagionId", ContagionId);
            parameters.Add("FeeId", FeeId);
            IList<ContagionFee> list = SqlMapper.QueryForList<ContagionFee>("ContagionFee.GetContagionFeeInfo", parameters);
            return list;
        }
    }
}
