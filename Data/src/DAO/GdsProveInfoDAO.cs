/*
 * Handles goods proof records through iBATIS.NET mapped statements in the GdsProveInfo namespace,
 * mostly with one SqlMapper call per method. The two-argument InsertGdsProveInfo adds a
 * transaction: it inserts the proof and confirms it by counting its Id back. It then runs the
 * GdsProveInclosure statement UpdateProveIdWhenNull with ProveId and commits only if every step
 * succeeds, returning 1, -2 or -1. Filter methods pack their arguments into a Hashtable whose keys
 * the statements read by name.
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
    public class GdsProveInfoDAO : BaseIBatisDao
    {
        public GdsProveInfoDAO()
            : base("SqlMap.config")
        {
        }

        #region SearchSingleGdsProveInfo
        /// <summary>
        /// 搜索单才商品证明信息表信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>GdsProveInfo 实体对象</returns>
        public Data.Model.GdsProveInfo SearchSingleGdsProveInfo(Int64 Id)
        {
            // The bare Id is the parameter object, not a map.
            Data.Model.GdsProveInfo _GdsProveInfo = SqlMapper.QueryForObject<Data.Model.GdsProveInfo>("GdsProveInfo.SearchSingleGdsProveInfo", Id);
            return _GdsProveInfo;
        }
        #endregion

        #region SearchGdsProveInfoByWhere
        /// <summary>
        /// 根据条件搜索商品证明信息表信息
        /// </summary>
        /// <param name="_GdsProveInfo">GdsProveInfo 实体对象</param>
        /// <returns>符合条件的主键列表</returns>
        public IList<PageKey> SearchGdsProveInfoByWhere(Data.Model.GdsProveInfo _GdsProveInfo)
        {
            // Returns PageKey rows rather than GdsProveInfo entities.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>(
                "GdsProveInfo.SearchGdsProveInfoByWhere", _GdsProveInfo);
            return list;
        }
        #endregion

        #region SearchGdsProveInfoByContent
        /// <summary>
        /// 查询商品证明信息表信息
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>商品证明信息表信息列表</returns>
        public IList<Data.Model.GdsProveInfo> SearchGdsProveInfoByContent(IList<Int64> Ids)
        {
            IList<Data.Model.GdsProveInfo> list = SqlMapper.QueryForList<Data.Model.GdsProveInfo>(
                "GdsProveInfo.SearchGdsProveInfoByContent", Ids);
            return list;
        }
        #endregion

        #region UpdateGdsProveInfo
        /// <summary>
        /// 更新商品证明信息表信息
        /// </summary>
        /// <param name="_GdsProveInfo">GdsProveInfo 实体对象</param>
        /// <returns>操作影响的记录数（通常1为成功，0为未成功）</returns>
        public int UpdateGdsProveInfo(Data.Model.GdsProveInfo _GdsProveInfo)
        {
            // 0 is returned, not thrown, when nothing was updated.
            return SqlMapper.Update("GdsProveInfo.UpdateGdsProveInfo", _GdsProveInfo);
        }
        #endregion

        #region InsertGdsProveInfo
        /// <summary>
        /// 插入商品证明信息表信息
        /// </summary>
        /// <param name="_GdsProveInfo">GdsProveInfo 实体对象</param>
        public void InsertGdsProveInfo(Data.Model.GdsProveInfo _GdsProveInfo)
        {
            // Single-row insert with no transaction; the two-argument overload below wraps the
            // same statement in one.
            SqlMapper.Insert("GdsProveInfo.InsertGdsProveInfo", _GdsProveInfo);
        }
        #endregion

        #region SearchGdsProveInfoCount
        /// <summary>
        /// 查询商品证明信息表个数
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>商品证明信息表个数</returns>
        public int SearchGdsProveInfoCount(IList<Int64> Ids)
        {
            // The two-argument InsertGdsProveInfo also uses this statement, with a one-element
            // list, to confirm that the new proof row exists.
            return SqlMapper.QueryForObject<int>("GdsProveInfo.SearchGdsProveInfoCount", Ids);
        }

        #endregion

        #region SearchGdsProveInfoById
        /// <summary>
        /// 查询商品证明信息表信息
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>商品证明信息表信息列表</returns>
        public IList<Data.Model.GdsProveInfo> SearchGdsProveInfoById(IList<Int64> Ids)
        {
            IList<Data.Model.GdsProveInfo> list = SqlMapper.QueryForList<Data.Model.GdsProveInfo>(
                "GdsProveInfo.SearchGdsProveInfoById", Ids);
            return list;
        }
        #endregion

        #region CheckGdsProveInfoExists
        /// <summary>
        /// 检查商品证明信息表是否存在（1存在，0不存在）
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="BuyersId">客户信息Id</param>
        /// <param name="GdsBasisId">商品基础资料表Id</param>
        /// <param name="Status">状态（1：有效；其他：无效）</param>
        /// <returns>检查商品证明信息表是否存在（1存在，0不存在）</returns>
        public int CheckGdsProveInfoExists(Int64 Id, Int64 BuyersId, IList<int> GdsBasisId, IList<Int16> Status)
        {
            // Id and BuyersId are single values, while the GdsBasisId and Status lists may be null
            // and are stored as null.
            IDictionary load_params = new Hashtable();
            load_params.Add("Id", Id);
            load_params.Add("BuyersId", BuyersId);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("GdsProveInfo.CheckGdsProveInfoExists", load_params);
        }

        #endregion

        #region GetGdsProveInfoInfo
        /// <summary>
        /// 获取商品证明信息表信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="BuyersId">客户信息Id</param>
        /// <param name="GdsBasisId">商品基础资料表Id</param>
        /// <param name="Status">状态（1：有效；其他：无效）</param>
        /// <returns>商品证明信息表信息列表</returns>
        public IList<Data.Model.GdsProveInfo> GetGdsProveInfoInfo(Int64 Id, Int64 BuyersId, IList<int> GdsBasisId, IList<Int16> Status)
        {
            IDictionary load_params = new Hashtable();
            load_params.Add("Id", Id);
            load_params.Add("BuyersId", BuyersId);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("Status", Status);
            // Uses the same four filters as the existence check but returns entities instead of a
            // 1/0 flag.
            return SqlMapper.QueryForList<Data.Model.GdsProveInfo>("GdsProveInfo.GetGdsProveInfoInfo", load_params);
        }

        #endregion

        #region DeleteGdsProveInfo

        /// <summary>
        /// 删除商品证明信息表
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>删除结果</returns>
        public int DeleteGdsProveInfo(Int64 Id)
        {
            // Removes by bare Id and returns the deleted-row count; no attachment statement is run
            // here.
            return SqlMapper.Delete("GdsProveInfo.DeleteGdsProveInfo", Id);
        }
        #endregion

        #region GetGdsProveAllInfo

        /// <summary>
        /// 服务端查询商品证明信息表信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="BuyersId">客户信息Id</param>
        /// <param name="GdsBasisId">商品基础资料表Id</param>
        /// <param name="Status">状态（1：有效；其他：无效）</param>
        /// <returns>服务端查询商品证明信息表信息</returns>
        public IList<Data.Model.GetGdsProveAllInfo> GetGdsProveAllInfo(Int64 Id, Int64 BuyersId, IList<int> GdsBasisId, IList<Int16> Status)
        {
            IDictionary load_params = new Hashtable();
            load_params.Add("Id", Id);
            load_params.Add("BuyersId", BuyersId);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("Status", Status);
            // Uses the same filters as GetGdsProveInfoInfo but runs a separate statement that maps
            // rows to the GetGdsProveAllInfo model.
            return SqlMapper.QueryForList<Data.Model.GetGdsProveAllInfo>("GdsProveInfo.GetGdsProveAllInfo", load_params);
        }

        #endregion

        #region InsertGdsProveInfo
        /// <summary>
        /// 插入证明及附件
        /// </summary>
        /// <param name="_GdsProveInfo">证照实体类</param>
        /// <param name="ProveId">商品证照表的主键</param>
        /// <returns>结果（1：成功；-1：程序异常；-2：事务回滚）</returns>
        public int InsertGdsProveInfo(Data.Model.GdsProveInfo _GdsProveInfo, Int64 ProveId)
        {
            // A new connection is opened only when no session is bound to the mapper; otherwise
            // the bound session's connection is used.
            ISqlMapSession session = null;
            if (SqlMapper.LocalSession == null)
            {
                session = SqlMapper.BeginTransaction(true);
            }
            else
            {
                session = SqlMapper.BeginTransaction(false);
            }
            // Each later step runs only while result is still 1, so a failed check skips both the
            // attachment update and the commit.
            short result = 1;
            int SuccessCount = 0;
            try
            {
                // 事务处理
                if (result == 1)
                {
                    SuccessCount = 0;
                    // The insert must leave the new key on _GdsProveInfo.Id, because the next
                    // lines read it for the check.
                    SqlMapper.Insert("GdsProveInfo.InsertGdsProveInfo", _GdsProveInfo);
                    List<Int64> listInt = new List<Int64>();
                    listInt.Add(_GdsProveInfo.Id);
                    //判断是否全部插入成功
                    SuccessCount = SqlMapper.QueryForObject<int>("GdsProveInfo.SearchGdsProveInfoCount", listInt);
                    // Only one Id is checked, so the count must be exactly 1; for example, a count
                    // of 0 rolls back and returns -2.
                    if (!SuccessCount.Equals(listInt.Count))
                    {
                        session.RollBackTransaction(false);
                        result = -2;
                    }
                }
                if (result == 1)
                {
                    // ProveId is a separate argument, not the inserted proof's Id, so the caller
                    // decides which key the attachment statement receives. The statement runs
                    // inside the same transaction, so if it throws, the proof insert is undone and
                    // -1 is returned.
                    SqlMapper.Update("GdsProveInclosure.UpdateProveIdWhenNull", ProveId);
                }
                // 提交事务
                if (result == 1)
                {
                    // Commits without closing the connection; Complete in the finally block still
                    // runs afterwards.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // 回滚事务
                session.RollBackTransaction(false);
                // Any exception from the insert, the count or the attachment update ends here,
                // with a rollback and -1.
                result = -1;
            }
            finally
            {
                // Runs on every path, so the session is finished after commit, rollback or an
                // exception.
                session.Complete();
            }
            return result;
        }

        #endregion
    }
}
