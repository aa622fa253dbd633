/*
 * Gives typed access to ContagionArea rows through "ContagionArea." statement ids on the inherited
 * SqlMapper of the iBATIS.NET data mapper. Its methods cover a single-id read, paged key search,
 * id-list reads and counts, insert and update. Two filtered queries share one parameter shape: an
 * Id, a Status list and a ContagionId list, packed into a Hashtable. The methods hold no state and
 * can be called in any order.
 */
using System.Collections.Generic;
using System.Web;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    //ContagionArea对象Dao类
    public class ContagionAreaDAO : BaseIBatisDao
    {
        public ContagionAreaDAO()
            : base("SqlMap.config")
        { }

        // <summary>
        /// 查询单个ContagionArea对象
        /// </summary>
        /// <param name="Id">ContagionArea对象Id</param>
        /// <returns>ContagionArea</returns>
        public ContagionArea SearchSingleContagionArea(long Id)
        {
            // Returns the single object mapped from the statement's result for this Id.
            ContagionArea single = SqlMapper.QueryForObject<ContagionArea>("ContagionArea.SearchSingleContagionArea", Id);
            return single;
        }

        /// <summary>
        /// 分页查询ContagionArea对象
        /// </summary>
        /// <param name="_ContagionArea">ContagionArea对象</param>
        public IList<PageKey> SearchContagionAreaByWhere(ContagionArea _ContagionArea)
        {
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("ContagionArea.SearchContagionAreaByWhere", _ContagionArea);
            return list;
        }

        public IList<ContagionArea> SearchContagionAreaByContent(IList<long> Ids)
        {
            IList<ContagionArea> list = SqlMapper.QueryForList<ContagionArea>("ContagionArea.SearchContagionAreaByContent", Ids);
            return list;
        }

        /// <summary>
        /// 修改ContagionArea对象
        /// </summary>
        /// <param name="_ContagionArea">ContagionArea对象</param>
        public int UpdateContagionArea(ContagionArea _ContagionArea)
        {
            return SqlMapper.Update("ContagionArea.UpdateContagionArea", _ContagionArea);
        }

        /// <summary>
        /// 新增ContagionArea对象
        /// </summary>
        /// <param name="_ContagionArea">ContagionArea对象</param>
        public void InsertContagionArea(ContagionArea _ContagionArea)
        {
            SqlMapper.Insert("ContagionArea.InsertContagionArea", _ContagionArea);
        }

        /// <summary>
        ///查询ContagionArea数量
        /// </summary>
        /// <param name="Ids">id数组</param>
        /// <returns>ContagionArea数量</returns>
        public int SearchContagionAreaCount(IList<long> Ids)
        {
            int count = SqlMapper.QueryForObject<int>("ContagionArea.SearchContagionAreaCount", Ids);
            return count;
        }

        public IList<ContagionArea> SearchContagionAreaById(IList<long> Ids)
        {
            IList<ContagionArea> list = SqlMapper.QueryForList<ContagionArea>("ContagionArea.SearchContagionAreaById", Ids);
            return list;
        }

        /// <summary>
        /// The Hashtable keys Id, Status and ContagionId must match the names the mapped statement
        /// reads; both lists are added as list objects. The statement's count is returned.
        /// </summary>
        public int CheckContagionAreaExists(long Id,IList<short> Status, IList<int> ContagionId)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("Status", Status);
            parameters.Add("ContagionId", ContagionId);
            int count = SqlMapper.QueryForObject<int>("ContagionArea.CheckContagionAreaExists", parameters);
            return count;
        }

        /// <summary>
        /// Sends exactly the keys used by CheckContagionAreaExists and returns the matching rows
        /// instead of their count.
        /// </summary>
        public IList<ContagionArea> GetContagionAreaInfo(long Id, IList<short> Status, IList<int> ContagionId)
        {
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("Status", Status);
            parameters.Add("ContagionId", ContagionId);
            IList<ContagionArea> list = SqlMapper.QueryForList<ContagionArea>("ContagionArea.GetContagionAreaInfo", parameters);
            return list;
        }
    }
}
