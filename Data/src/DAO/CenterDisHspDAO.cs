/*
 * Maps the CenterDisHsp table through iBatis by handing each call's argument, or a Hashtable built
 * from several arguments, to a named mapped statement and returning what the statement yields.
 * Most methods are single calls with no shared state beyond the inherited SqlMapper. The batch
 * method is the exception: it runs every update and then every insert inside one transaction, and
 * it either commits all of them or rolls back all of them.
 */
using System;
using System.Collections.Generic;
using IBatisNet.Common; // iBatis(网络)公司开发(IBatisNet.Common组件)
using Data.Common; // 公共命名空间组件
using System.Collections; // 集合命名空间（数据操作的参数之键值对结合）
using IBatisNet.DataMapper; // iBatis(IBatisNet.DataMapper组件)(种植实体同步到SQL Server数据)

namespace Data.DAO
{
    /// <summary>
    /// 机构体检折扣节点表Data Access Object 表[CenterDisHsp]。
    /// </summary>
    public class CenterDisHspDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the SqlMap.config file name to BaseIBatisDao; every method here goes through the
        /// SqlMapper it exposes.
        /// </summary>
        public CenterDisHspDAO() : base("SqlMap.config")
        {
        }

        #region  插入方法

        /// <summary>
        /// 插入单个实体。
        /// </summary>
        /// <param name="_CenterDisHsp">实体存储器。</param>
        public void InsertCenterDisHsp(Data.Model.CenterDisHsp _CenterDisHsp)
        {
            SqlMapper.Insert("CenterDisHsp.InsertCenterDisHsp", _CenterDisHsp);
        }

        #endregion

        #region  更新方法

        /// <summary>
        /// 更新单个实体。
        /// </summary>
        /// <param name="_CenterDisHsp">实体存储器。</param>
        public int UpdateCenterDisHsp(Data.Model.CenterDisHsp _CenterDisHsp)
        {
            // Returns the number of rows the update statement affected, so 0 means no row matched
            // the entity.
            return SqlMapper.Update("CenterDisHsp.UpdateCenterDisHsp", _CenterDisHsp);
        }

        #endregion

        #region  获得单个实体

        /// <summary>
        /// 获得单个实体。
        /// </summary>
        public Data.Model.CenterDisHsp SearchSingleCenterDisHsp(System.Int64 Id)
        {
            Data.Model.CenterDisHsp val = SqlMapper.QueryForObject<Data.Model.CenterDisHsp>("CenterDisHsp.SearchSingleCenterDisHsp", Id);
            return val;
        }
        #endregion

        #region  条件查询方法

        /// <summary>
        /// 根据实体查询列表。
        /// </summary>
        public IList<PageKey> SearchCenterDisHspByWhere(Data.Model.CenterDisHsp _CenterDisHsp)
        {
            // The entity acts only as a filter, and the rows come back as PageKey items rather
            // than full CenterDisHsp entities.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("CenterDisHsp.SearchCenterDisHspByWhere", _CenterDisHsp);
            return list;
        }
        #endregion

        #region  根据Id来查找内容

        /// <summary>
        /// 根据Id来查找内容。
        /// </summary>
        public IList<Data.Model.CenterDisHsp> SearchCenterDisHspByContent(IList<System.Int64> Ids)
        {
            // The whole Id list is the parameter object, so the mapped statement must walk the
            // list itself.
            IList<Data.Model.CenterDisHsp> list = SqlMapper.QueryForList<Data.Model.CenterDisHsp>("CenterDisHsp.SearchCenterDisHspByContent", Ids);
            return list;
        }
        #endregion

        #region 根据ID查出有多少存在。
        /// <summary>
        /// 根据ID查出数量。
        /// </summary>
        public int SearchCenterDisHspCount(IList<System.Int64> Ids)
        {
            // Returns a count of matching rows rather than the rows.
            return SqlMapper.QueryForObject<int>("CenterDisHsp.SearchCenterDisHspCount", Ids);
        }


        /// <summary>
        /// 获取节点。
        /// </summary>
        /// <param name="Ids">Id集合。</param>
        /// <returns>CenterDisHsp数据集合。</returns>
        public IList<Data.Model.CenterDisHsp> SearchCenterDisHspById(IList<System.Int64> Ids)
        {
            // Same Id-list parameter shape as SearchCenterDisHspByContent, but bound to a
            // different mapped statement.
            return SqlMapper.QueryForList<Data.Model.CenterDisHsp>("CenterDisHsp.SearchCenterDisHspById", Ids);
        }
        #endregion

        #region 坐标接口适配器

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
        ///<param name="Id">主键</param>
        ///<param name="DisId">折扣方案，CENTER_DIS的ID</param>
        ///<param name="Status">状态(1启用，5停用)</param>
        ///<param name="HspId">机构主键</param>
        ///<returns></returns>
        public int CheckCenterDisHspExists(System.Int64 Id, System.Int64 DisId, IList<System.Int16> Status, IList<System.Int32> HspId)
        {
            // The Hashtable keys must match the parameter names in the mapped statement; Status
            // and HspId are passed as lists, not as single values.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Id", Id);
            __dal_temp_dic_.Add("DisId", DisId);
            __dal_temp_dic_.Add("Status", Status);
            __dal_temp_dic_.Add("HspId", HspId);
            return SqlMapper.QueryForObject<int>("CenterDisHsp.CheckCenterDisHspExists", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
        ///<param name="Id">主键</param>
        ///<param name="DisId">折扣方案，CENTER_DIS的ID</param>
        ///<param name="Status">状态(1启用，5停用)</param>
        ///<param name="HspId">机构主键</param>
        ///<returns></returns>
        public IList<Data.Model.CenterDisHsp> GetCenterDisHspInfo(System.Int64 Id, System.Int64 DisId, IList<System.Int16> Status, IList<System.Int32> HspId)
        {
            // Builds the same four-key filter as CheckCenterDisHspExists, but returns the matching
            // rows instead of a count.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Id", Id);
            __dal_temp_dic_.Add("DisId", DisId);
            __dal_temp_dic_.Add("Status", Status);
            __dal_temp_dic_.Add("HspId", HspId);
            return SqlMapper.QueryForList<Data.Model.CenterDisHsp>("CenterDisHsp.GetCenterDisHspInfo", __dal_temp_dic_);
        }

        /// <summary>
        /// 批量更新、插入实体。
        /// </summary>
        /// <param name="_Insert">待插入实体。</param>
        /// <param name="_Update">待更新实体。</param>
        /// <returns>1 成功，-1 失败（全部回滚）。</returns>
        public int UpdateCenterDisHsp(IList<Data.Model.CenterDisHsp> _Insert,IList<Data.Model.CenterDisHsp> _Update)
        {
            // Running total of rows affected across all updates; it is compared with the number of
            // entities afterwards.
            int iTmp = 0;
            // Opens a connection only when no local session exists yet; otherwise the transaction
            // uses the session that is already bound.
            ISqlMapSession session = SqlMapper.LocalSession == null ? SqlMapper.BeginTransaction(true) : SqlMapper.BeginTransaction(false);
            try
            {
                foreach (Data.Model.CenterDisHsp val in _Update)
                {
                    iTmp = iTmp + SqlMapper.Update("CenterDisHsp.UpdateCenterDisHsp", val);
                }
                // Example: three entities to update that together affect only two rows give 2 ≠ 3,
                // so the method rolls back and returns -1. In that case no insert has run yet.
                if (!iTmp.Equals(_Update.Count))
                {
                    session.RollBackTransaction(false);
                    return -1;
                }
                // Inserts run only after every update has passed the row-count check.
                foreach (Data.Model.CenterDisHsp val in _Insert)
                {
                    SqlMapper.Insert("CenterDisHsp.InsertCenterDisHsp", val);
                }
                // Passing false commits without closing the connection; the finally block ends the
                // session.
                session.CommitTransaction(false);
            }
            catch (Exception)
            {
                // Any exception from an update or an insert undoes both kinds of change, and the
                // caller sees -1 instead of the exception.
                session.RollBackTransaction(false);
                return -1;
            }
            finally
            {
                // Runs on every path, including the early return after a rollback, so the session
                // is always completed.
                session.Complete();
            }
            // Also returned when both lists are empty, because 0 updated rows equals a count of 0.
            return 1;
        }

        #endregion
    }
}
