/*
 * Maps germ subject dictionary records through the inherited iBATIS.NET SqlMapper, each method
 * wrapping one named statement. Scalars, entities and id lists go in directly as the parameter
 * object. The check and info lookups bundle a short-typed id list and a status list into a
 * Hashtable under "Id" and "Status". Writes send the entity unchanged and report only what the
 * underlying Update or Insert call gives, with no transaction of their own.
 */
namespace Data.DAO
{
    using Data.Common;
    using Data.Model;
    using System.Collections;
    using System.Collections.Generic;

    public class DictGermSubjectDAO : BaseIBatisDao
    {
        #region DictGermSubjectDAO

        /// <summary>
        /// The instance is bound to "SqlMap.config" through the base constructor.
        /// </summary>
        public DictGermSubjectDAO() : base("SqlMap.config") { }
        #endregion
        #region SearchSingleDictGermSubject

        /// <summary>
        /// 按条件从数据库查询细菌类别记录
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>查询出来的细菌类别记录实例</returns>
        public DictGermSubject SearchSingleDictGermSubject(long Id)
        {
            // The id is the sole parameter, and the matching row is mapped to DictGermSubject.
            DictGermSubject _DictGermSubject = SqlMapper.QueryForObject<DictGermSubject>("DictGermSubject.SearchSingleDictGermSubject", Id);

            return _DictGermSubject;
        }
        #endregion SearchSingleDictGermSubject
        #region SearchDictGermSubjectByWhere

        /// <summary>
        /// 按条件从数据库查询细菌类别记录
        /// </summary>
        /// <param name="_DictGermSubject">细菌类别实体类</param>
        /// <returns>实体类列表</returns>
        public IList<PageKey> SearchDictGermSubjectByWhere(DictGermSubject _DictGermSubject)
        {
            // The entity is the filter parameter, while the result rows are mapped to PageKey
            // rather than DictGermSubject.
            IList<PageKey> _DictGermSubjectList = SqlMapper.QueryForList<PageKey>("DictGermSubject.SearchDictGermSubjectByWhere", _DictGermSubject);

            return _DictGermSubjectList;
        }
        #endregion SearchDictGermSubjectByWhere
        #region SearchDictGermSubjectByContent

        /// <summary>
        /// 按条件从数据库查询细菌类别记录
        /// </summary>
        /// <param name="Ids">编号列表</param>
        /// <returns>实体类列表</returns>
        public IList<DictGermSubject> SearchDictGermSubjectByContent(IList<long> Ids)
        {
            // The id list is the parameter object, and the rows are returned as DictGermSubject.
            IList<DictGermSubject> _DictGermSubjectList = SqlMapper.QueryForList<DictGermSubject>("DictGermSubject.SearchDictGermSubjectByContent", Ids);

            return _DictGermSubjectList;
        }
        #endregion SearchDictGermSubjectByContent
        #region UpdateDictGermSubject

        /// <summary>
        /// 更新细菌类别记录
        /// </summary>
        /// <param name="_DictGermSubject">细菌类别实体类</param>
        /// <returns>更新的条数</returns>
        public int UpdateDictGermSubject(DictGermSubject _DictGermSubject)
        {
            // The entity is sent as given, and the result is the number of rows the update
            // changed.
            return SqlMapper.Update("DictGermSubject.UpdateDictGermSubject", _DictGermSubject);
        }
        #endregion UpdateDictGermSubject
        #region InsertDictGermSubject

        /// <summary>
        /// 插入细菌类别记录
        /// </summary>
        /// <param name="_DictGermSubject">细菌类别实体类</param>
        public void InsertDictGermSubject(DictGermSubject _DictGermSubject)
        {
            // The value returned by Insert is discarded.
            SqlMapper.Insert("DictGermSubject.InsertDictGermSubject", _DictGermSubject);
        }
        #endregion InsertDictGermSubject
        #region SearchDictGermSubjectCount

        public int SearchDictGermSubjectCount(IList<long> Ids)
        {
            // The statement's scalar result for the whole id list is read as an int.
            return SqlMapper.QueryForObject<int>("DictGermSubject.SearchDictGermSubjectCount", Ids);
        }
        #endregion SearchDictGermSubjectCount
        #region SearchDictGermSubjectById

        public IList<DictGermSubject> SearchDictGermSubjectById(IList<long> Ids)
        {
            IList<DictGermSubject> dict = SqlMapper.QueryForList<DictGermSubject>("DictGermSubject.SearchDictGermSubjectById", Ids);

            return dict;
        }
        #endregion SearchDictGermSubjectById
        #region CheckDictGermSubjectExists

        public int CheckDictGermSubjectExists(IList<short> Id, IList<short> Status)
        {
            // The ids here are IList<short>, unlike the IList<int> used by the germ and germ group
            // checks. Both lists go under fixed keys that the statement must reference by the same
            // names.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);

            // The returned int is whatever count the statement produces, not a boolean.
            return SqlMapper.QueryForObject<int>("DictGermSubject.CheckDictGermSubjectExists", ht);
        }
        #endregion CheckDictGermSubjectExists

        #region GetDictGermSubjectInfo
        /// <summary>
        /// 获取细菌专业组的相关信息
        /// </summary>
        /// <param name="Id">编码</param>
        /// <param name="Status">状态</param>
        /// <returns>细菌专业细菌信息列表</returns>
        public IList<DictGermSubject> GetDictGermSubjectInfo(IList<short> Id,
                                                             IList<short> Status)
        {
            // It uses the same Hashtable shape as CheckDictGermSubjectExists, but the statement
            // yields DictGermSubject rows.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);

            return SqlMapper.QueryForList<DictGermSubject>("DictGermSubject.GetDictGermSubjectInfo", ht);
        }
        #endregion GetDictGermSubjectInfo
    }
}
