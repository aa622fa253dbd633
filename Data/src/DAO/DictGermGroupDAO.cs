/*
 * Maps germ group dictionary records to and from the database through the inherited iBATIS.NET
 * SqlMapper, with one named statement per method. A single id, an entity or an id list is passed
 * directly as the statement parameter. Where two lists are needed, they are wrapped in one
 * Hashtable keyed "Id" and "Status". Writes send the entity exactly as given, with no trimming
 * step, and no method here opens a transaction.
 */
namespace Data.DAO
{
    using Data.Common;
    using Data.Model;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Common;

    /// <summary>
    /// DAO细菌组数据库访问逻辑层
    /// </summary>
    public class DictGermGroupDAO : BaseIBatisDao
    {
        #region DictGermGroupDAO

        /// <summary>
        /// The base constructor binds the instance to the "SqlMap.config" configuration, against
        /// which every statement id below is resolved.
        /// </summary>
        public DictGermGroupDAO()
            : base("SqlMap.config")
        {
        }
        #endregion
        #region SearchSingleDictGermGroup

        /// <summary>
        /// 按条件从数据库查询细菌组记录
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>查询出来的细菌组记录实例</returns>
        public DictGermGroup SearchSingleDictGermGroup(long Id)
        {
            // The id is the statement's only parameter, and the selected row is mapped to
            // DictGermGroup.
            DictGermGroup _DictGermGroup = SqlMapper.QueryForObject<DictGermGroup>("DictGermGroup.SearchSingleDictGermGroup", Id);

            return _DictGermGroup;
        }
        #endregion SearchSingleDictGermGroup
        #region SearchDictGermGroupByWhere

        /// <summary>
        /// 按条件从数据库查询细菌组记录
        /// </summary>
        /// <param name="_DictGermGroup">细菌组实体类</param>
        /// <returns>实体类列表</returns>
        public IList<PageKey> SearchDictGermGroupByWhere(DictGermGroup _DictGermGroup)
        {
            // The entity is the parameter object, but the resulting rows are mapped to PageKey,
            // not to DictGermGroup.
            IList<PageKey> _DictGermGroupList = SqlMapper.QueryForList<PageKey>("DictGermGroup.SearchDictGermGroupByWhere", _DictGermGroup);

            return _DictGermGroupList;
        }
        #endregion SearchDictGermGroupByWhere
        #region SearchDictGermGroupByContent

        /// <summary>
        /// 按条件从数据库查询细菌组记录
        /// </summary>
        /// <param name="Ids">编号列表</param>
        /// <returns>实体类列表</returns>
        public IList<DictGermGroup> SearchDictGermGroupByContent(IList<long> Ids)
        {
            // The id list is passed whole as the parameter, and the rows come back as
            // DictGermGroup.
            IList<DictGermGroup> _DictGermGroupList = SqlMapper.QueryForList<DictGermGroup>("DictGermGroup.SearchDictGermGroupByContent", Ids);

            return _DictGermGroupList;
        }
        #endregion SearchDictGermGroupByContent
        #region UpdateDictGermGroup

        /// <summary>
        /// 更新细菌组记录
        /// </summary>
        /// <param name="_DictGermGroup">细菌组实体类</param>
        /// <returns>更新的条数</returns>
        public int UpdateDictGermGroup(DictGermGroup _DictGermGroup)
        {
            // The entity reaches the statement untrimmed. The return value is the count of rows
            // the update changed.
            return SqlMapper.Update("DictGermGroup.UpdateDictGermGroup", _DictGermGroup);
        }
        #endregion UpdateDictGermGroup
        #region InsertDictGermGroup

        /// <summary>
        /// 插入细菌组记录
        /// </summary>
        /// <param name="_DictGermGroup">细菌组实体类</param>
        public void InsertDictGermGroup(DictGermGroup _DictGermGroup)
        {
            // The Insert result is dropped, so nothing comes back to the caller.
            SqlMapper.Insert("DictGermGroup.InsertDictGermGroup", _DictGermGroup);
        }
        #endregion InsertDictGermGroup
        #region SearchDictGermGroupCount

        public int SearchDictGermGroupCount(IList<long> Ids)
        {
            // The whole id list is the parameter, and the statement's scalar result is read as an
            // int.
            return SqlMapper.QueryForObject<int>("DictGermGroup.SearchDictGermGroupCount", Ids);
        }
        #endregion SearchDictGermGroupCount
        #region SearchDictGermGroupById

        public IList<DictGermGroup> SearchDictGermGroupById(IList<long> Ids)
        {
            IList<DictGermGroup> dict = SqlMapper.QueryForList<DictGermGroup>("DictGermGroup.SearchDictGermGroupById", Ids);

            return dict;
        }
        #endregion SearchDictGermGroupById
        #region CheckDictGermGroupExists

        public int CheckDictGermGroupExists(IList<int> Id, IList<short> Status)
        {
            // Both lists travel in one Hashtable because the statement takes a single parameter
            // object. The keys "Id" and "Status" must match the names the statement references.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);

            // This returns the number the statement yields, not a boolean.
            return SqlMapper.QueryForObject<int>("DictGermGroup.CheckDictGermGroupExists", ht);
        }
        #endregion CheckDictGermGroupExists

        #region GetDictGermGroupInfo
        /// <summary>
        /// 字典缓存中细菌组信息集合
        /// </summary>
        /// <param name="Id">编码列表</param>
        /// <param name="Status">状态</param>
        /// <returns>细菌组集合</returns>
        public IList<DictGermGroup> GetDictGermGroupInfo(IList<int> Id,
                                                         IList<short> Status)
        {
            // It uses the same two keys as CheckDictGermGroupExists, but this statement returns
            // the group rows themselves.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);

            return SqlMapper.QueryForList<DictGermGroup>("DictGermGroup.GetDictGermGroupInfo", ht);
        }

        #endregion GetDictGermGroupInfo
    }
}
