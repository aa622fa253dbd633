/*
 * Maps the ContagionTypeFee statements of SqlMap.config to typed calls; each method hands its id,
 * id list, entity or a small Hashtable to the mapper and returns the result as is. Fees are
 * filtered by Status, ContagionId and SubType lists plus a single DictFeeId, and the check and
 * info methods share this five-key parameter set.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class ContagionTypeFeeDAO : BaseIBatisDao
    {
        public ContagionTypeFeeDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询单个传染病类型费用信息
        /// </summary>
        /// <param name="Id">传染病类型费用主键</param>
        /// <returns>传染病类型费用信息</returns>
        public ContagionTypeFee SearchSingleContagionTypeFee(long Id)
        {
            // The bare Id is the parameter object, so no map is built for this lookup.
            ContagionTypeFee relValue = SqlMapper.QueryForObject<ContagionTypeFee>("ContagionTypeFee.SearchSingleContagionTypeFee", Id);
            return relValue;
        }

        public IList<PageKey> SearchContagionTypeFeeByWhere(ContagionTypeFee _ContagionTypeFee)
        {
            IList<PageKey> ilist = SqlMapper.QueryForList<PageKey>("ContagionTypeFee.SearchContagionTypeFeeByWhere", _ContagionTypeFee);
            return ilist;
        }

        public IList<ContagionTypeFee> SearchContagionTypeFeeByContent(IList<long> Ids)
        {
            IList<ContagionTypeFee> ilist = SqlMapper.QueryForList<ContagionTypeFee>("ContagionTypeFee.SearchContagionTypeFeeByContent", Ids);
            return ilist;
        }

        public int UpdateContagionTypeFee(ContagionTypeFee _ContagionTypeFee)
        {
            // Returns the mapper's affected-row count; 0 means nothing was updated.
            return SqlMapper.Update("ContagionTypeFee.UpdateContagionTypeFee", _ContagionTypeFee);
        }

        public void InsertContagionTypeFee(ContagionTypeFee _ContagionTypeFee)
        {
            SqlMapper.Insert("ContagionTypeFee.InsertContagionTypeFee", _ContagionTypeFee);
        }

        public int SearchContagionTypeFeeCount(IList<long> Ids)
        {
            // Returns the count the statement computes for the given id list, in the same shape as
            // the register and reser counts that the transactional update compares with 1.
            return SqlMapper.QueryForObject<int>("ContagionTypeFee.SearchContagionTypeFeeCount", Ids);
        }

        public IList<ContagionTypeFee> SearchContagionTypeFeeById(IList<long> Ids)
        {
            IList<ContagionTypeFee> ilist = SqlMapper.QueryForList<ContagionTypeFee>("ContagionTypeFee.SearchContagionTypeFeeById", Ids);
            return ilist;
        }
        /// <summary>
        /// DictFeeId is the only single-value filter besides Id; the other three filters are lists.
        /// </summary>
        public int CheckContagionTypeFeeExists(long Id,IList<short> Status,IList<int> ContagionId,IList<short> SubType,long DictFeeId)
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("ContagionId", ContagionId);
            ht.Add("SubType", SubType);
            ht.Add("DictFeeId", DictFeeId);
            return SqlMapper.QueryForObject<int>("ContagionTypeFee.CheckContagionTypeFeeExists", ht);
        }

        /// <summary>
        /// Same five keys as CheckContagionTypeFeeExists, but returns the matching rows instead of
        /// a count.
        /// </summary>
        public IList<ContagionTypeFee> GetContagionTypeFeeInfo(long Id, IList<short> Status, IList<int> ContagionId, IList<short> SubType, long DictFeeId)
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("ContagionId", ContagionId);
            ht.Add("SubType", SubType);
            ht.Add("DictFeeId", DictFeeId);
            
            return SqlMapper.QueryForList<ContagionTypeFee>("ContagionTypeFee.GetContagionTypeFeeInfo", ht);
        }
    }
}
