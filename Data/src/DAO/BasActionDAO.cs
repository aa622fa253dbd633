/*
 * Maps BasAction operations onto named statements of the BasAction SQL map through the inherited
 * SqlMapper, following the same pattern as its sibling DAOs: single-object read, PageKey search,
 * id-list reads, count, insert and update. The existence check and the info lookup share one
 * three-key parameter map. GetBasActionKeyInfo instead passes a bare Int16 as its parameter
 * object. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class BasActionDAO : BaseIBatisDao
    {

        public BasActionDAO()
            : base("SqlMap.config")
        { }

        public BasAction SearchSingleBasAction(Int64 Id)
        {
            // The explicit cast throws InvalidCastException if the statement maps to a type other
            // than BasAction.
            BasAction _BasAction = (BasAction)SqlMapper.QueryForObject("BasAction.SearchSingleBasAction", Id);
            return _BasAction;
        }

        public IList<PageKey> SearchBasActionByWhere(BasAction _BasAction)
        {
            IList<PageKey> _BasActionList = SqlMapper.QueryForList<PageKey>("BasAction.SearchBasActionByWhere", _BasAction);
            return _BasActionList;
        }

        public IList<BasAction> SearchBasActionByContent(IList<Int64> Ids)
        {
            // The id list goes to the mapper as the parameter object unchanged.
            IList<BasAction> _BasActionList = SqlMapper.QueryForList<BasAction>("BasAction.SearchBasActionByContent", Ids);
            return _BasActionList;
        }

        public int UpdateBasAction(BasAction _BasAction) 
        {
            // Returns the number of rows the update affected; 0 means nothing matched.
            return SqlMapper.Update("BasAction.UpdateBasAction", _BasAction);
        }

        public void InsertBasAction(BasAction _BasAction) 
        {
            SqlMapper.Insert("BasAction.InsertBasAction", _BasAction);
        }

        public int SearchBasActionCount(IList<Int64> Ids)
        {
            // Returns the scalar the count statement selects for the given ids.
            int count = SqlMapper.QueryForObject<int>("BasAction.SearchBasActionCount", Ids);
            return count;
        }

        public IList<BasAction> SearchBasActionById(IList<Int64> Ids)
        {
            IList<BasAction> _BasActionList = SqlMapper.QueryForList<BasAction>("BasAction.SearchBasActionById", Ids);
            return _BasActionList;
        }

        /// <summary>
        /// 判断BasAction是否存在
        /// </summary>
        /// <param name="Id">操作ID</param>
        /// <param name="MeunId">菜单ID</param>
        /// <param name="Name">操作名称</param>       
        /// <returns>返回BasAction存在状态:0、不唯一，1、唯一</returns>
        public int CheckBasActionExists(Int64 Id,
           IList<int> MeunId,
            String Name = "")
        {
            // Hashtable keys must match the names the mapped statement reads, including MeunId as
            // spelled; Name defaults to an empty string rather than null, so the map always
            // carries a string under that key.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("MeunId", MeunId);
            Hash.Add("Name", Name);
            // The int is passed back exactly as the statement returns it.
            int iRes = SqlMapper.QueryForObject<int>("BasAction.CheckBasActionExists", Hash);
            return iRes;
        }

        /// <summary>
        /// 获取BasAction列表信息
        /// </summary>
        /// <param name="Id">操作ID</param>
        /// <param name="MeunId">菜单ID</param>
        /// <param name="Name">操作名称</param>       
        /// <returns>返回BasAction列表</returns>
        public IList<BasAction> GetBasActionInfo(Int64 Id,
            IList<int> MeunId,
            String Name = "")
        {
            // Uses the same three keys as CheckBasActionExists; a caller that passes only Id and
            // MeunId still sends Name as an empty string.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("MeunId", MeunId);
            Hash.Add("Name", Name);
            IList<BasAction> iRes = SqlMapper.QueryForList<BasAction>("BasAction.GetBasActionInfo", Hash);
            return iRes;
        }

        /// <summary>
        /// 获取基础动作Key信息
        /// </summary>
        /// <param name="Type">类型:1、审批中、2、审批通过、3、反审批中、4、反审批通过</param>       
        /// <returns>返回基础动作Key列表</returns>
        public IList<GetBasActionKeyInfo> GetBasActionKeyInfo(Int16 Type)
        {
            // The Int16 is boxed and passed directly as the parameter object, so the statement
            // receives a scalar rather than an object with properties.
            IList<GetBasActionKeyInfo> iRes = SqlMapper.QueryForList<GetBasActionKeyInfo>("BasAction.GetBasActionKeyInfo", Type);
            return iRes;
        }
    }
}
