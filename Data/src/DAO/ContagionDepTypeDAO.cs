/*
 * Wraps ContagionDepType statements of the iBATIS.NET data mapper, sending each call to one
 * "ContagionDepType." id through the inherited SqlMapper. Alongside the usual single and list
 * reads, paged key search, insert and update, it offers a count and a listing filtered by status,
 * department, type and contagion id lists. The listing adds a hospital id that the count does not
 * take. No state is shared between calls.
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
    //ContagionDepType对象Dao类
    public class ContagionDepTypeDAO : BaseIBatisDao
    {
        public ContagionDepTypeDAO()
            : base("SqlMap.config")
        { }

        // <summary>
        /// 查询单个ContagionDepType对象
        /// </summary>
        /// <param name="Id">ContagionDepType对象Id</param>
        /// <returns>ContagionDepType</returns>
        public ContagionDepType SearchSingleContagionDepType(long Id)
        {
            ContagionDepType single = SqlMapper.QueryForObject<ContagionDepType>("ContagionDepType.SearchSingleContagionDepType", Id);
            return single;
        }

        /// <summary>
        /// 分页查询ContagionDepType对象
        /// </summary>
        /// <param name="_ContagionDepType">ContagionDepType对象</param>
        public IList<PageKey> SearchContagionDepTypeByWhere(ContagionDepType _ContagionDepType)
        {
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("ContagionDepType.SearchContagionDepTypeByWhere", _ContagionDepType);
            return list;
        }

        public IList<ContagionDepType> SearchContagionDepTypeByContent(IList<long> Ids)
        {
            IList<ContagionDepType> list = SqlMapper.QueryForList<ContagionDepType>("ContagionDepType.SearchContagionDepTypeByContent", Ids);
            return list;
        }

        /// <summary>
        /// 修改ContagionDepType对象
        /// </summary>
        /// <param name="_ContagionDepType">ContagionDepType对象</param>
        public int UpdateContagionDepType(ContagionDepType _ContagionDepType)
        {
            return SqlMapper.Update("ContagionDepType.UpdateContagionDepType", _ContagionDepType);
        }

        /// <summary>
        /// 新增ContagionDepType对象
        /// </summary>
        /// <param name="_ContagionDepType">ContagionDepType对象</param>
        public void InsertContagionDepType(ContagionDepType _ContagionDepType)
        {
            SqlMapper.Insert("ContagionDepType.InsertContagionDepType", _ContagionDepType);
        }

        /// <summary>
        ///查询ContagionDepType数量
        /// </summary>
        /// <param name="Ids">id数组</param>
        /// <returns>ContagionDepType数量</returns>
        public int SearchContagionDepTypeCount(IList<long> Ids)
        {
            // Passes the id list straight to the statement and returns the count it produces.
            int count = SqlMapper.QueryForObject<int>("ContagionDepType.SearchContagionDepTypeCount", Ids);
            return count;
        }

        public IList<ContagionDepType> SearchContagionDepTypeById(IList<long> Ids)
        {
            IList<ContagionDepType> list = SqlMapper.QueryForList<ContagionDepType>("ContagionDepType.SearchContagionDepTypeById", Ids);
            return list;
        }

        /// <summary>
        /// Puts Id and four lists (Status, DepId, Type, ContagionId) into a Hashtable under those
        /// exact key names. Each list goes in as one object, so the statement receives the whole
        /// collection. The statement's count is returned.
        /// </summary>
        public int CheckContagionDepTypeExists(long Id, IList<short> Status, IList<int> DepId, IList<short> Type, IList<int> ContagionId)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("Status", Status);
            parameters.Add("DepId", DepId);
            parameters.Add("Type", Type);
            parameters.Add("ContagionId", ContagionId);
            int count = SqlMapper.QueryForObject<int>("ContagionDepType.CheckContagionDepTypeExists", parameters);
            return count;
        }

        /// <summary>
        /// Adds an HspId key, a single int, to the five keys of CheckContagionDepTypeExists. A
        /// caller comparing the count with this listing should note that the count has no hospital
        /// filter.
        /// </summary>
        public IList<ContagionDepType> GetContagionDepTypeInfo(long Id, IList<short> Status, IList<int> DepId, IList<short> Type, IList<int> ContagionId,int HspId)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("Status", Status);
            parameters.Add("DepId", DepId);
            parameters.Add("Type", Type);
            parameters.Add("ContagionId", ContagionId);
            parameters.Add("HspId", HspId);
            IList<ContagionDepType> list = SqlMapper.QueryForList<ContagionDepType>("ContagionDepType.GetContagionDepTypeInfo", parameters);
            return list;
        }
    }
}
