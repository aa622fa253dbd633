/*
 * Reads and writes germ dictionary records through the iBATIS.NET SqlMapper inherited from
 * BaseIBatisDao. Each method names one mapped statement by its "Namespace.Id" string. It passes a
 * scalar, an entity, a list of ids or a Hashtable of named lists as that statement's single
 * parameter object. Most methods are one call whose result goes straight back to the caller.
 * UpdateGermInfo is the exception: it opens a transaction, rewrites the germ's amount rows and
 * then the germ row, and commits only if every stage succeeds. The insert and update paths pass
 * the entity through FilterHelper.ObjTrimString before sending it.
 */
namespace Data.DAO
{
    using Data.Common;
    using Data.Model;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class DictGermDAO : BaseIBatisDao
    {
        #region DictGermDAO

        /// <summary>
        /// The base constructor binds this DAO to the "SqlMap.config" configuration, and every
        /// statement id used below is resolved against the maps that configuration loads.
        /// </summary>
        public DictGermDAO() : base("SqlMap.config") { }

        #endregion
        #region SearchSingleDictGerm

        /// <summary>
        /// 按条件从数据库查询细菌记录
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>查询出来的细菌记录实例</returns>
        public DictGerm SearchSingleDictGerm(long Id)
        {
            // The id is the statement's only parameter, and the row it selects is mapped back as a
            // DictGerm.
            DictGerm _DictGerm = SqlMapper.QueryForObject<DictGerm>("DictGerm.SearchSingleDictGerm", Id);

            return _DictGerm;
        }
        #endregion SearchSingleDictGerm
        #region SearchDictGermByWhere

        /// <summary>
        /// 按条件从数据库查询细菌记录
        /// </summary>
        /// <param name="_DictGerm">细菌实体类</param>
        /// <returns>实体类列表</returns>
        public IList<PageKey> SearchDictGermByWhere(DictGerm _DictGerm)
        {
            // The whole entity is the parameter object, so the statement can read whichever of its
            // properties it filters on. The rows come back mapped to PageKey rather than to
            // DictGerm.
            IList<PageKey> _DictGermList = SqlMapper.QueryForList<PageKey>("DictGerm.SearchDictGermByWhere", _DictGerm);

            return _DictGermList;
        }
        #endregion SearchDictGermByWhere
        #region SearchDictGermByContent

        /// <summary>
        /// 按条件从数据库查询细菌记录
        /// </summary>
        /// <param name="Ids">编号列表</param>
        /// <returns>实体类列表</returns>
        public IList<SearchDictGermByContent> SearchDictGermByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object, and the rows are mapped to the
            // SearchDictGermByContent result type.
            IList<SearchDictGermByContent> _DictGermList = SqlMapper.QueryForList<SearchDictGermByContent>("DictGerm.SearchDictGermByContent", Ids);

            return _DictGermList;
        }
        #endregion SearchDictGermByContent
        #region UpdateDictGerm

        /// <summary>
        /// 更新细菌记录
        /// </summary>
        /// <param name="_DictGerm">细菌实体类</param>
        /// <returns>更新的条数</returns>
        public int UpdateDictGerm(DictGerm _DictGerm)
        {
            // The argument is replaced by whatever ObjTrimString returns, and only that value
            // reaches the update. The returned int is the count of rows the update changed.
            _DictGerm = FilterHelper.ObjTrimString<DictGerm>(_DictGerm);
            return SqlMapper.Update("DictGerm.UpdateDictGerm", _DictGerm);
        }
        #endregion UpdateDictGerm
        #region InsertDictGerm

        /// <summary>
        /// 插入细菌记录
        /// </summary>
        /// <param name="_DictGerm">细菌实体类</param>
        public void InsertDictGerm(DictGerm _DictGerm)
        {
            _DictGerm = FilterHelper.ObjTrimString<DictGerm>(_DictGerm);
            // The Insert call's return value is discarded, so the caller gets neither a key nor a
            // count from this method.
            SqlMapper.Insert("DictGerm.InsertDictGerm", _DictGerm);
        }
        #endregion InsertDictGerm
        #region SearchDictGermCount

        public int SearchDictGermCount(IList<long> Ids)
        {
            // The statement's single scalar result is read as an int. The whole id list is its
            // parameter.
            return SqlMapper.QueryForObject<int>("DictGerm.SearchDictGermCount", Ids);
        }
        #endregion SearchDictGermCount
        #region SearchDictGermById

        public IList<DictGerm> SearchDictGermById(IList<long> Ids)
        {
            IList<DictGerm> dict = SqlMapper.QueryForList<DictGerm>("DictGerm.SearchDictGermById", Ids);

            return dict;
        }
        #endregion SearchDictGermById
        #region CheckDictGermExists

        /// <summary>
        /// 按条件从数据库查询细菌是否存在
        /// </summary>
        /// <param name="Id">编号</param>
        /// <param name="GermTypeId">细菌类型</param>
        /// <param name="Status">状态</param>
        /// <param name="GermClassId">细菌类别</param>
        /// <param name="GermGroupId">细菌组</param>
        /// <returns>存在记录数</returns>
        public int CheckDictGermExists(IList<int> Id,
                                       IList<short> GermTypeId,
                                       IList<short> Status,
                                       IList<short> GermClassId,
                                       IList<short> GermGroupId)
        {
            // A mapped statement takes a single parameter object, so the five lists travel in one
            // Hashtable under fixed keys. Those keys must match the names the statement
            // references. A null list is simply stored as a null value.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("GermTypeId", GermTypeId);
            ht.Add("Status", Status);
            ht.Add("GermClassId", GermClassId);
            ht.Add("GermGroupId", GermGroupId);

            // This returns the number the statement yields, not a boolean, so callers compare it
            // themselves.
            return SqlMapper.QueryForObject<int>("DictGerm.CheckDictGermExists", ht);
        }
        #endregion CheckDictGermExists
        #region SearchGermWbAndPyCodeList
        /// <summary>
        /// 按条件查询细菌编码组合
        /// </summary>
        /// <returns>实查询的项目结果集</returns>
        public IList<SearchWbAndPyCode> SearchGermWbAndPyCodeList()
        {
            // The statement takes no parameter, so null is passed. Its id, "SearchWbAndPyCode",
            // differs from the method name.
            IList<SearchWbAndPyCode> ResultList = SqlMapper.QueryForList<SearchWbAndPyCode>("DictGerm.SearchWbAndPyCode", null);

            return ResultList;
        }
        #endregion SearchGermWbAndPyCodeList
        #region SearchDictAllGermMap
        /// <summary>
        /// 取得细菌表全部信息，做缓存表data（GlobalCache）
        /// </summary>
        public IList<DictGerm> SearchDictAllGermMap()
        {
            // This takes no parameter and returns every row the statement selects.
            return SqlMapper.QueryForList<DictGerm>("DictGerm.SearchDictAllGermMap", null);
        }
        #endregion

        #region UpdateGermInfo

        /// <summary>
        /// 更新细菌记录
        /// 2014-05-29, 添加，检查细菌结果数量
        /// </summary>
        /// <param name="GermId">细菌编号</param>
        /// <param name="_DictGerm">细菌实体类</param>
        /// <param name="listDictGermAmount">细菌数量信息</param>
        /// <returns>更新的条数</returns>
        public int UpdateGermInfo(int GermId, DictGerm _DictGerm,IList<DictGermAmount> listDictGermAmount)
        {
            // The session that BeginTransaction returns is kept, so every branch below can roll
            // back, commit or complete that same transaction.
            IBatisNet.DataMapper.ISqlMapper sqlMapper = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession sqlMapperSession = sqlMapper.BeginTransaction();
            // intResult is both the status and the gate: each later stage runs only while it is
            // still 1. The final values are 1 when committed, -3 when the amount count does not
            // match, -4 when no germ row was updated, and -1 on any exception.
            int intResult = 1;
            int intCount = 0;

            try
            {
                    //删除细菌数据数量
                    if (intResult.Equals(1))
                    {
                        // The existing amount rows for GermId are deleted first, so the supplied
                        // list replaces them rather than merging with them. With an empty list,
                        // the germ ends up with no amount rows and only the germ update follows.
                        SqlMapper.Delete("DictGermAmount.DeleteAmount", GermId);
                    }

                    // If listDictGermAmount is null, reading Count throws here, and the catch
                    // below turns that into -1.
                    if (intResult.Equals(1) && listDictGermAmount.Count>0)
                    {
                        intCount = 0;
                        //添加细菌结果数量
                        foreach (DictGermAmount dt in listDictGermAmount)
                        {
                            sqlMapper.Insert("DictGermAmount.InsertDictGermAmount", dt);
                        }

                        // After the inserts, the supplied rows are counted back by their ids. For
                        // example, if three rows are passed but the count comes back as 2, the
                        // method rolls back, sets -3 and skips the germ update.
                        IList<long> Ids = listDictGermAmount.Select(key => key.Id).ToList();
                        intCount = sqlMapper.QueryForObject<int>("DictGermAmount.SearchDictGermAmountCount", Ids); 
                 
                        if (!intCount.Equals(listDictGermAmount.Count))
                        {
                            sqlMapperSession.RollBackTransaction(false);
                            intResult = -3;
                        }
                    }

                    //保存细菌信息
                    if (intResult.Equals(1))
                    {
                        intCount = 0;
                        // The entity is trimmed the same way as in UpdateDictGerm, then written
                        // inside the same transaction as the amount rows.
                        _DictGerm = FilterHelper.ObjTrimString<DictGerm>(_DictGerm);
                        intCount = SqlMapper.Update("DictGerm.UpdateDictGerm", _DictGerm);

                        // If no row changed, the amount deletes and inserts already made are
                        // rolled back as well, and the method returns -4.
                        if (intCount.Equals(0))
                        {
                            sqlMapperSession.RollBackTransaction(false);
                            intResult = -4;
                        }
                    }

                    if (intResult.Equals(1))
                    {
                        // The commit happens only when both earlier stages left intResult at 1.
                        sqlMapperSession.CommitTransaction(false);
                    }
            }
            catch (Exception)
            {
               // Any exception above, including one from a null list, rolls back the whole session
               // and yields -1. The exception is not rethrown, so the caller sees only the code.
               sqlMapperSession.RollBackTransaction(false);
               intResult = -1;
            }
            finally
            {
               // Complete runs on every path, after a commit or a rollback, to end the session
               // opened at the start.
               sqlMapperSession.Complete();
            }

            return intResult;

        }
        #endregion UpdateGermInfo

        #region GetDictGerm
        /// <summary>
        /// 获得字典缓存中细菌信息集合
        /// </summary>
        /// <returns>细菌列表</returns>
        public IList<DictGerm> GetDictGerm()
        {
            // This takes no parameter and returns every row the "DictGerm.GetDictGerm" statement
            // selects.
            return SqlMapper.QueryForList<DictGerm>("DictGerm.GetDictGerm", null);
        }

        #endregion GetDictGerm

        #region GetDictGermInfo
        /// <summary>
        /// 细菌信息
        /// </summary>
        /// <param name="Id">编码列表</param>
        /// <param name="GermTypeId">细菌类型</param>
        /// <param name="Status">状态</param>
        /// <param name="GermClassId">细菌类别</param>
        /// <param name="GermGroupId">细菌组</param>
        /// <returns>细菌信息</returns>
        public IList<DictGerm> GetDictGermInfo(IList<int> Id,
                                               IList<short> GermTypeId,
                                               IList<short> Status,
                                               IList<short> GermClassId,
                                               IList<short> GermGroupId)
        {
            // This builds the same five-key Hashtable as CheckDictGermExists, but its statement
            // returns DictGerm rows instead of a count.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("GermTypeId", GermTypeId);
            ht.Add("Status", Status);
            ht.Add("GermClassId", GermClassId);
            ht.Add("GermGroupId", GermGroupId);

            return SqlMapper.QueryForList<DictGerm>("DictGerm.GetDictGermInfo", ht);
        }
        #endregion GetDictGermInfo
    }
}
