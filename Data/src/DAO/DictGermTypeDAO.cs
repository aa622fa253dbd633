/*
 * Maps germ type dictionary records through the inherited iBATIS.NET SqlMapper, one named
 * statement per method. A scalar id, an entity or an id list is the parameter object in most
 * calls. The existence check and the info lookup pass two short lists in a Hashtable under "Id"
 * and "Status". Inserts and updates send the entity unchanged and open no transaction.
 */
namespace Data.DAO
{
    using Data.Common;
    using Data.Model;
    using System.Collections;
    using System.Collections.Generic;

    public class DictGermTypeDAO : BaseIBatisDao
    {
        #region DictGermTypeDAO

        /// <summary>
        /// The base constructor ties the DAO to the "SqlMap.config" configuration.
        /// </summary>
        public DictGermTypeDAO() : base("SqlMap.config") { }
        #endregion
        #region SearchSingleDictGermType

        /// <summary>
        /// 按条件从数据库查询细菌类型记录
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>查询出来的细菌类型记录实例</returns>
        public DictGermType SearchSingleDictGermType(long Id)
        {
            // The id is the only parameter, and the selected row is mapped to DictGermType.
            DictGermType _DictGermType = SqlMapper.QueryForObject<DictGermType>("DictGermType.SearchSingleDictGermType", Id);

            return _DictGermType;
        }
        #endregion SearchSingleDictGermType
        #region SearchDictGermTypeByWhere

        /// <summary>
        /// 按条件从数据库查询细菌类型记录
        /// </summary>
        /// <param name="_DictGermType">细菌类型实体类</param>
        /// <returns>实体类列表</returns>
        public IList<PageKey> SearchDictGermTypeByWhere(DictGermType _DictGermType)
        {
            // The entity is the filter parameter, and the rows are mapped to PageKey.
            IList<PageKey> _DictGermTypeList = SqlMapper.QueryForList<PageKey>("DictGermType.SearchDictGermTypeByWhere", _DictGermType);

            return _DictGermTypeList;
        }
        #endregion SearchDictGermTypeByWhere
        #region SearchDictGermTypeByContent

        /// <summary>
        /// 按条件从数据库查询细菌类型记录
        /// </summary>
        /// <param name="Ids">编号列表</param>
        /// <returns>实体类列表</returns>
        public IList<DictGermType> SearchDictGermTypeByContent(IList<long> Ids)
        {
            // The whole id list is the parameter, and the rows come back as DictGermType.
            IList<DictGermType> _DictGermTypeList = SqlMapper.QueryForList<DictGermType>("DictGermType.SearchDictGermTypeByContent", Ids);

            return _DictGermTypeList;
        }
        #endregion SearchDictGermTypeByContent
        #region UpdateDictGermType

        /// <summary>
        /// 更新细菌类型记录
        /// </summary>
        /// <param name="_DictGermType">细菌类型实体类</param>
        /// <returns>更新的条数</returns>
        public int UpdateDictGermType(DictGermType _DictGermType)
        {
            // The entity goes to the statement untrimmed. The result is the count of rows the
            // update changed.
            return SqlMapper.Update("DictGermType.UpdateDictGermType", _DictGermType);
        }
        #endregion UpdateDictGermType
        #region InsertDictGermType

        /// <summary>
        /// 插入细菌类型记录
        /// </summary>
        /// <param name="_DictGermType">细菌类型实体类</param>
        public void InsertDictGermType(DictGermType _DictGermType)
        {
            // Insert's return value is not passed back.
            SqlMapper.Insert("DictGermType.InsertDictGermType", _DictGermType);
        }
        #endregion InsertDictGermType
        #region SearchDictGermTypeCount

        public int SearchDictGermTypeCount(IList<long> Ids)
        {
            // The statement's single scalar result for the id list is read as an int.
            return SqlMapper.QueryForObject<int>("DictGermType.SearchDictGermTypeCount", Ids);
        }
        #endregion SearchDictGermTypeCount
        #region SearchDictGermTypeById

        public IList<DictGermType> SearchDictGermTypeById(IList<long> Ids)
        {
            IList<DictGermType> dict = SqlMapper.QueryForList<DictGermType>("DictGermType.SearchDictGermTypeById", Ids);

            return dict;
        }
        #endregion SearchDictGermTypeById
        #region CheckDictGermTypeExists

        public int CheckDictGermTypeExists(IList<short> Id, IList<short> Status)
        {
            // The two short lists share one Hashtable, because a statement accepts only a single
            // parameter object. The keys must match the names the statement uses.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);

            // This returns the statement's count as an int, leaving the comparison to the caller.
            return SqlMapper.QueryForObject<int>("DictGermType.CheckDictGermTypeExists", ht);
        }
        #endregion CheckDictGermTypeExists

        #region GetDictGermTypeInfo
        /// <summary>
        /// 获取细菌类型信息
        /// </summary>
        /// <param name="Id">编码</param>
        /// <param name="Status">状态</param>
        /// <returns>细菌类型列表</returns>
        public IList<DictGermType> GetDictGermTypeInfo(IList<short> Id,
                                                       IList<short> Status)
        {
            // This is the same parameter map as CheckDictGermTypeExists, but the rows themselves
            // are returned as DictGermType.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);

            return SqlMapper.QueryForList<DictGermType>("DictGermType.GetDictGermTypeInfo", ht);
        }
        #endregion GetDictGermTypeInfo
    }
}
