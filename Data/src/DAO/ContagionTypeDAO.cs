/*
 * Gives callers the ContagionType statements in SqlMap.config, passing ids, id lists, entities or
 * a small Hashtable to the mapper and returning its results unchanged. The existence check and the
 * info lookup take the same five filters under the same keys. For an identical filter set, one
 * returns the count and the other the matching rows.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class ContagionTypeDAO : BaseIBatisDao
    {
        public ContagionTypeDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询单个传染病类型信息
        /// </summary>
        /// <param name="Id">传染病类型主键</param>
        /// <returns>传染病类型信息</returns>
        public ContagionType SearchSingleContagionType(long Id)
        {
            // The bare long is the parameter object here, not a map, so the statement reads it as
            // a single value.
            ContagionType relValue = SqlMapper.QueryForObject<ContagionType>("ContagionType.SearchSingleContagionType", Id);
            return relValue;
        }

        public IList<PageKey> SearchContagionTypeByWhere(ContagionType _ContagionType)
        {
            IList<PageKey> ilist = SqlMapper.QueryForList<PageKey>("ContagionType.SearchContagionTypeByWhere", _ContagionType);
            return ilist;
        }

        public IList<ContagionType> SearchContagionTypeByContent(IList<long> Ids)
        {
            IList<ContagionType> ilist = SqlMapper.QueryForList<ContagionType>("ContagionType.SearchContagionTypeByContent", Ids);
            return ilist;
        }

        public int UpdateContagionType(ContagionType _ContagionType)
        {
            // Returns the mapper's affected-row count; 0 means nothing was updated.
            return SqlMapper.Update("ContagionType.UpdateContagionType", _ContagionType);
        }

        public void InsertContagionType(ContagionType _ContagionType)
        {
            SqlMapper.Insert("ContagionType.InsertContagionType", _ContagionType);
        }

        public int SearchContagionTypeCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ContagionType.SearchContagionTypeCount", Ids);
        }

        public IList<ContagionType> SearchContagionTypeById(IList<long> Ids)
        {
            IList<ContagionType> ilist = SqlMapper.QueryForList<ContagionType>("ContagionType.SearchContagionTypeById", Ids);
            return ilist;
        }
        /// <summary>
        /// Id is a single value while Status, Type, ContagionId and SubType are lists, each stored
        /// under a key of the same name.
        /// </summary>
        public int CheckContagionTypeExists(long Id,IList<short> Status,IList<short> Type,IList<int> ContagionId,IList<short> SubType)
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("Type", Type);
            ht.Add("ContagionId", ContagionId);
            ht.Add("SubType", SubType);
            return SqlMapper.QueryForObject<int>("ContagionType.CheckContagionTypeExists", ht);
        }

        /// <summary>
        /// Keeps the same keys as CheckContagionTypeExists but runs the list statement, so a filter
        /// change must be made in both methods.
        /// </summary>
        public IList<ContagionType> GetContagionTypeInfo(long Id, IList<short> Status, IList<short> Type, IList<int> ContagionId, IList<short> SubType)
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("Type", Type);
            ht.Add("ContagionId", ContagionId);
            ht.Add("SubType", SubType);

            return SqlMapper.QueryForList<ContagionType>("ContagionType.GetContagionTypeInfo", ht);
        }
    }
}
