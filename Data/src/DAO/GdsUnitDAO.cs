/*
 * Runs the named statements of the GdsUnit SQL map through the IBatisNet mapper that BaseIBatisDao
 * exposes. Most methods are thin wrappers that hand one statement id and one parameter object to
 * the mapper. The two filter methods first pack their arguments into a Hashtable keyed by the
 * names the mapped statement reads. Searching takes two steps: SearchGdsUnitByWhere yields PageKey
 * rows, and SearchGdsUnitByContent loads full records for a list of keys. The batch UpdateGdsUnit
 * reuses the InsertGdsUnit, UpdateGdsUnit and SearchGdsUnitCount statements inside one transaction
 * and reports the first failing step as a negative code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class GdsUnitDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the SqlMap.config name to BaseIBatisDao; every method below runs its statements
        /// through the SqlMapper that base class exposes.
        /// </summary>
        public GdsUnitDAO() : base("SqlMap.config") { }
        #region 查询商品系数
        /// <summary>
        /// 查询商品系数
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        public GdsUnit SearchSingleGdsUnit(Int64 Id)
        {
            // The generic QueryForObject gives default(T) when no row matches, so callers get null
            // for an unknown Id.
            GdsUnit ret = base.SqlMapper.QueryForObject<GdsUnit>("GdsUnit.SearchSingleGdsUnit", Id);
            return ret;
        }
        #endregion

        #region 按条件查找商品系数
        /// <summary>
        /// 按条件查找商品系数
        /// </summary>
        /// <param name="_GdsUnit">商品系数对象</param>
        /// <returns></returns>
        public IList<PageKey> SearchGdsUnitByWhere(GdsUnit _GdsUnit)
        {
            // The entity itself is the parameter object, so the statement reads its filter values
            // straight from the entity's properties.
            IList<PageKey> ret = base.SqlMapper.QueryForList<PageKey>("GdsUnit.SearchGdsUnitByWhere", _GdsUnit);
            return ret;
        }
        #endregion
        #region 按条件查找商品系数内容
        /// <summary>
        /// 按条件查找商品系数内容
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<GdsUnit> SearchGdsUnitByContent(IList<Int64> Ids)
        {
            // The whole id list is passed as the parameter object, so one statement call covers
            // every key rather than one call per key.
            IList<GdsUnit> ret = base.SqlMapper.QueryForList<GdsUnit>("GdsUnit.SearchGdsUnitByContent", Ids);
            return ret;
        }
        #endregion
        #region 更新商品系数
        /// <summary>
        /// 更新商品系数
        /// </summary>
        /// <param name="_GdsUnit">商品系数实体对象</param>
        /// <returns></returns>
        public int UpdateGdsUnit(GdsUnit _GdsUnit)
        {
            // The affected-row count is returned unchanged; the batch method adds these counts and
            // expects exactly one row per entity.
            return base.SqlMapper.Update("GdsUnit.UpdateGdsUnit", _GdsUnit);
        }
        #endregion
        #region 插入商品系数
        /// <summary>
        /// 插入商品系数
        /// </summary>
        /// <param name="_GdsUnit">商品系数实体对象</param>
        /// <returns></returns>
        public void InsertGdsUnit(GdsUnit _GdsUnit)
        {
            // The mapper's return value is discarded, so this gives no confirmation; the batch
            // method verifies inserts afterwards by counting rows.
            base.SqlMapper.Insert("GdsUnit.InsertGdsUnit", _GdsUnit);
        }
        #endregion
        #region 查询商品系数数量
        /// <summary>
        /// 查询商品系数数量
        /// </summary>
        /// <param name="Ids">商品系数ID集合</param>
        /// <returns>数量</returns>
        public int SearchGdsUnitCount(IList<Int64> Ids)
        {
            // Returns how many stored rows match the given ids; the batch method compares this
            // with the number of entities it just inserted.
            return base.SqlMapper.QueryForObject<int>("GdsUnit.SearchGdsUnitCount", Ids);
        }
        #endregion
        #region 按ID查找商品系数
        /// <summary>
        /// 按ID查找商品系数
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<GdsUnit> SearchGdsUnitById(IList<Int64> Ids)
        {
            IList<GdsUnit> ret = base.SqlMapper.QueryForList<GdsUnit>("GdsUnit.SearchGdsUnitById", Ids);
            return ret;
        }
        #endregion
        #region 检测商品系数是否存在
/// <summary>
/// 检测商品系数是否存在
/// </summary>
/// <param name="Id">主键</param>
/// <param name="GdsBuyersId">商品</param>
/// <param name="Transform">单位转换率</param>
/// <param name="Unit">单位从</param>
/// <param name="AfterUnit">单位到</param>
/// <returns>是否存在</returns>
        public int CheckGdsUnitExists(Int64 Id, Int64 GdsBuyersId, IList<Int16> Transform, IList<Int16> Unit, IList<Int16> AfterUnit)
        {
            // The keys must match the names the mapped statement reads; the three list arguments
            // are stored as lists, not flattened.
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
            _dict.Add("Id", Id);
		    _dict.Add("GdsBuyersId", GdsBuyersId);
            _dict.Add("Transform", Transform);
            _dict.Add("Unit", Unit);
            _dict.Add("AfterUnit", AfterUnit);
            return base.SqlMapper.QueryForObject<int>("GdsUnit.CheckGdsUnitExists", _dict);
        }
        #endregion

        #region 查询商品系数信息
/// <summary>
/// 查询商品系数信息
/// </summary>
/// <param name="Id">主键</param>
/// <param name="GdsBuyersId">商品</param>
/// <param name="Transform">单位转换率</param>
/// <param name="Unit">单位从</param>
/// <param name="AfterUnit">单位到</param>
/// <returns>符合条件的一个集合对象</returns>
        public IList<GdsUnit> GetGdsUnitInfo(Int64 Id, Int64 GdsBuyersId, IList<Int16> Transform, IList<Int16> Unit, IList<Int16> AfterUnit)
        {
            // Builds the same parameter map as CheckGdsUnitExists but returns the matching rows
            // instead of a count.
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
            _dict.Add("Id", Id);
		    _dict.Add("GdsBuyersId", GdsBuyersId);
            _dict.Add("Transform", Transform);
            _dict.Add("Unit", Unit);
            _dict.Add("AfterUnit", AfterUnit);
            IList<GdsUnit> _GdsUnitList = base.SqlMapper.QueryForList<GdsUnit>("GdsUnit.GetGdsUnitInfo", _dict);
            return _GdsUnitList;
        }
        #endregion

	#region 事务:商品系数
        /// <summary>
        /// 事务:商品系数
        /// </summary>
        /// <param name="listInsert">插入列表</param>
        /// <param name="listUpdate">更新列表</param>
        /// <param name="DelId">删除id列表</param>
        /// <returns>当结果>0表示成功，其它表示失败</returns>
        public int UpdateGdsUnit(IList<GdsUnit> listInsert, IList<GdsUnit> listUpdate, IList<Int64> DelId)
        {
            // ret is both the progress flag and the result: it stays 1 while steps succeed, and
            // the first failure sets -2 (insert), -3 (update) or -4 (delete), which makes every
            // later ret.Equals(1) test skip its step; -1 means an exception.
            int ret = 1; int intTmp = 0;
            // All statements below go through base.SqlMapper rather than through _SqlMapSession;
            // the session object is used only to commit, roll back and complete.
            ISqlMapSession _SqlMapSession = base.SqlMapper.BeginTransaction();
            {
                try
                {
//插入
                    if (ret.Equals(1) && listInsert.Count > 0)
                    {
                        // An empty list skips this step entirely; a null list throws when Count is
                        // read, and the catch turns that into -1.
                        intTmp = 0;
                        foreach (GdsUnit _GdsUnit in listInsert)
                        {
                            base.SqlMapper.Insert("GdsUnit.InsertGdsUnit", _GdsUnit);
                        }
                        // Ids are read from the entities after the inserts, so they must hold the
                        // keys the rows were stored under; for example, 3 entities with only 2
                        // rows found gives 2 ≠ 3, a rollback and -2.
                        IList<Int64> _Ids = listInsert.Select(key => key.Id).ToList<Int64>();
                        intTmp = base.SqlMapper.QueryForObject<int>("GdsUnit.SearchGdsUnitCount", _Ids);
                        if (!intTmp.Equals(listInsert.Count))
                        {
                            _SqlMapSession.RollBackTransaction(false);
                            ret = -2;
                        }
                    }
//更新
                    if (ret.Equals(1) && listUpdate.Count > 0)
                    {
                        intTmp = 0;
                        foreach (GdsUnit _GdsUnit in listUpdate)
                        {
                            // Affected rows are summed; with 3 entities each matching one row the
                            // total is 3, while one entity matching no row gives 2 ≠ 3 and ends in
                            // -3.
                            intTmp += base.SqlMapper.Update("GdsUnit.UpdateGdsUnit", _GdsUnit);
                        }
                        if (!intTmp.Equals(listUpdate.Count))
                        {
                            _SqlMapSession.RollBackTransaction(false);
                            ret = -3;
                        }
                    }
//删除
                    if (ret.Equals(1) && DelId.Count > 0)
                    {
                        intTmp = 0;
                        // One delete call takes the whole id list, and its affected-row count must
                        // equal the number of ids, otherwise -4.
                        intTmp = base.SqlMapper.Delete("GdsUnit.DeleteGdsUnitById", DelId);
                        if (!intTmp.Equals(DelId.Count))
                        {
                            _SqlMapSession.RollBackTransaction(false);
                            ret = -4;
                        }
                    }
                    if (ret.Equals(1))
                    {
                        // Commit happens only when no step failed; if all three lists are empty,
                        // nothing runs, the empty transaction is committed and 1 is returned.
                        _SqlMapSession.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    // Any exception, including one thrown after an earlier rollback, lands here
                    // and forces -1.
                    _SqlMapSession.RollBackTransaction(false);
                    ret = -1;
                }
                finally
                {
                    // Complete is called on every path: after a commit, after a rollback, or after
                    // an exception.
                    _SqlMapSession.Complete();
                }
            }
            return ret;
        }
	#endregion
    }
}
