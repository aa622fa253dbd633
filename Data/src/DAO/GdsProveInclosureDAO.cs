/*
 * Handles proof attachment records through iBATIS.NET mapped statements in the GdsProveInclosure
 * namespace, mostly with one SqlMapper call per method. UploadFile is the exception. It opens a
 * transaction, inserts every attachment and counts them back by Id through
 * SearchGdsProveInclosureCount. It commits only if that count equals the list size, and returns 1,
 * -2 or -1. Lookups and deletes that take both Id and ProveId send them together in a Hashtable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using IBatisNet.DataMapper;

using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class GdsProveInclosureDAO : BaseIBatisDao
    {
        public GdsProveInclosureDAO()
            : base("SqlMap.config")
        {
        }

        #region SearchSingleGdsProveInclosure
        /// <summary>
        /// 搜索单才证明附件信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>GdsProveInclosure 实体对象</returns>
        public Data.Model.GdsProveInclosure SearchSingleGdsProveInclosure(Int64 Id)
        {
            // The bare Id is the parameter object, not a map.
            Data.Model.GdsProveInclosure _GdsProveInclosure = SqlMapper.QueryForObject<Data.Model.GdsProveInclosure>("GdsProveInclosure.SearchSingleGdsProveInclosure", Id);
            return _GdsProveInclosure;
        }
        #endregion

        #region SearchGdsProveInclosureByWhere
        /// <summary>
        /// 根据条件搜索证明附件信息
        /// </summary>
        /// <param name="_GdsProveInclosure">GdsProveInclosure 实体对象</param>
        /// <returns>符合条件的主键列表</returns>
        public IList<PageKey> SearchGdsProveInclosureByWhere(Data.Model.GdsProveInclosure _GdsProveInclosure)
        {
            // Returns PageKey rows for the matching records rather than entities.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>(
                "GdsProveInclosure.SearchGdsProveInclosureByWhere", _GdsProveInclosure);
            return list;
        }
        #endregion

        #region SearchGdsProveInclosureByContent
        /// <summary>
        /// 查询证明附件信息
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>证明附件信息列表</returns>
        public IList<Data.Model.GdsProveInclosure> SearchGdsProveInclosureByContent(IList<Int64> Ids)
        {
            IList<Data.Model.GdsProveInclosure> list = SqlMapper.QueryForList<Data.Model.GdsProveInclosure>(
                "GdsProveInclosure.SearchGdsProveInclosureByContent", Ids);
            return list;
        }
        #endregion

        #region UpdateGdsProveInclosure
        /// <summary>
        /// 更新证明附件信息
        /// </summary>
        /// <param name="_GdsProveInclosure">GdsProveInclosure 实体对象</param>
        /// <returns>操作影响的记录数（通常1为成功，0为未成功）</returns>
        public int UpdateGdsProveInclosure(Data.Model.GdsProveInclosure _GdsProveInclosure)
        {
            return SqlMapper.Update("GdsProveInclosure.UpdateGdsProveInclosure", _GdsProveInclosure);
        }
        #endregion

        #region InsertGdsProveInclosure
        /// <summary>
        /// 插入证明附件信息
        /// </summary>
        /// <param name="_GdsProveInclosure">GdsProveInclosure 实体对象</param>
        public void InsertGdsProveInclosure(Data.Model.GdsProveInclosure _GdsProveInclosure)
        {
            SqlMapper.Insert("GdsProveInclosure.InsertGdsProveInclosure", _GdsProveInclosure);
        }
        #endregion

        #region SearchGdsProveInclosureCount
        /// <summary>
        /// 查询证明附件个数
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>证明附件个数</returns>
        public int SearchGdsProveInclosureCount(IList<Int64> Ids)
        {
            // UploadFile also runs this statement to confirm its inserts: the count for the
            // inserted Ids must equal the number of rows inserted.
            return SqlMapper.QueryForObject<int>("GdsProveInclosure.SearchGdsProveInclosureCount", Ids);
        }

        #endregion

        #region SearchGdsProveInclosureById
        /// <summary>
        /// 查询证明附件信息
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>证明附件信息列表</returns>
        public IList<Data.Model.GdsProveInclosure> SearchGdsProveInclosureById(IList<Int64> Ids)
        {
            IList<Data.Model.GdsProveInclosure> list = SqlMapper.QueryForList<Data.Model.GdsProveInclosure>(
                "GdsProveInclosure.SearchGdsProveInclosureById", Ids);
            return list;
        }
        #endregion

        #region CheckGdsProveInclosureExists
        /// <summary>
        /// 检查证明附件是否存在（1存在，0不存在）
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="ProveId">商品证明信息表Id</param>
        /// <returns>检查证明附件是否存在（1存在，0不存在）</returns>
        public int CheckGdsProveInclosureExists(Int64 Id, Int64 ProveId)
        {
            // Both keys are always sent, because Int64 arguments cannot be null; whether a
            // particular value turns a filter off is left to the statement.
            IDictionary load_params = new Hashtable();
            load_params.Add("Id", Id);
            load_params.Add("ProveId", ProveId);
            return SqlMapper.QueryForObject<int>("GdsProveInclosure.CheckGdsProveInclosureExists", load_params);
        }

        #endregion

        #region GetGdsProveInclosureInfo

        /// <summary>
        /// 获取证明附件信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="ProveId">商品证明信息表Id</param>
        /// <returns>证明附件信息列表</returns>
        public IList<Data.Model.GdsProveInclosure> GetGdsProveInclosureInfo(Int64 Id, Int64 ProveId)
        {
            IDictionary load_params = new Hashtable();
            load_params.Add("Id", Id);
            load_params.Add("ProveId", ProveId);
            return SqlMapper.QueryForList<Data.Model.GdsProveInclosure>("GdsProveInclosure.GetGdsProveInclosureInfo", load_params);
        }

        #endregion

        #region DeleteGdsProveInclosureInfo

        /// <summary>
        /// 删除证明附件信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="ProveId">商品证明信息表Id</param>
        /// <returns>删除结果</returns>
        public int DeleteGdsProveInclosureInfo(Int64 Id, Int64 ProveId)
        {
            IDictionary load_params = new Hashtable();
            load_params.Add("Id", Id);
            load_params.Add("ProveId", ProveId);
            // Returns the deleted-row count from SqlMapper.Delete; 0 means nothing was removed and
            // raises no error.
            return SqlMapper.Delete("GdsProveInclosure.DeleteGdsProveInclosureInfo", load_params);
        }
        #endregion

        #region UploadFile
        /// <summary>
        /// 证照附件上传
        /// </summary>
        /// <param name="listGdsProveInclosure">证照附件实体类</param>
        /// <returns>结果（1：成功；-1：程序异常；-2：事务回滚）</returns>
        public int UploadFile(IList<Data.Model.GdsProveInclosure> listGdsProveInclosure)
        {
            // result starts at 1 and is lowered to -2 or -1 on failure; the commit runs only while
            // it is still 1.
            short result = 1;
            int SuccessCount = 0;
            ISqlMapSession session = null;
            // With no session bound to the mapper, the transaction opens its own connection;
            // otherwise the bound session's connection is used.
            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);
            }
            try
            {
               // 事务处理
                if (result == 1 && listGdsProveInclosure.Count > 0)
                {
                    SuccessCount = 0;
                    foreach (var row in listGdsProveInclosure)
                    {
                        // Rows go in one at a time inside the transaction; an insert that throws
                        // jumps to the catch, which rolls back the earlier ones.
                        SqlMapper.Insert("GdsProveInclosure.InsertGdsProveInclosure", row);
                    }
                    //判断是否全部插入成功
                    List<Int64> listInt = listGdsProveInclosure.Select(key => key.Id).ToList();
                    // The Ids are read after the inserts, so the check relies on each row's Id
                    // being set by then. For example, three rows that all count back give 3 equals
                    // 3, and the transaction commits; a count of 2 rolls back and returns -2.
                    SuccessCount = SqlMapper.QueryForObject<int>("GdsProveInclosure.SearchGdsProveInclosureCount", listInt);
                    if (!SuccessCount.Equals(listGdsProveInclosure.Count))
                    {
                        // Rolls back without closing the connection, matching the false passed to
                        // the commit call.
                        session.RollBackTransaction(false);
                        result = -2;
                    }
                }
                // 提交事务
                if (result == 1)
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // 回滚事务
                session.RollBackTransaction(false);
                result = -1;
            }
            finally
            {
                // Complete runs on every path, after commit, rollback or an exception, so the
                // session is finished however the method leaves.
                session.Complete();
            }

            return result;
        }

        #endregion
    }
}
