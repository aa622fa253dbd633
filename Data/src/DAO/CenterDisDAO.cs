/*
 * Reads and writes rows of the CenterDis table by naming mapped statements in the "CenterDis"
 * namespace and passing each one a parameter object, while the SQL itself lives in the mapped
 * statements. Each method is a single call on the inherited SqlMapper and keeps no state of its
 * own, so the methods can be called in any order. The two filter methods put their arguments into
 * a Hashtable whose keys must match the parameter names those statements read.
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
    /// 机构体检折扣表Data Access Object 表[CenterDis]。
    /// </summary>
    public class CenterDisDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the config file name to BaseIBatisDao, which supplies the SqlMapper that every
        /// method below uses.
        /// </summary>
        public CenterDisDAO() : base("SqlMap.config")
        {
        }

        #region  插入方法

        /// <summary>
        /// 插入单个实体。
        /// </summary>
        /// <param name="_CenterDis">实体存储器。</param>
        public void InsertCenterDis(Data.Model.CenterDis _CenterDis)
        {
            // The mapper's return value is dropped, so the caller gets no row count, and any
            // exception from the statement goes straight to the caller.
            SqlMapper.Insert("CenterDis.InsertCenterDis", _CenterDis);
        }

        #endregion

        #region  更新方法

        /// <summary>
        /// 更新单个实体。
        /// </summary>
        /// <param name="_CenterDis">实体存储器。</param>
        public int UpdateCenterDis(Data.Model.CenterDis _CenterDis)
        {
            // Returns the number of rows the statement affected, so a 0 tells the caller that no
            // row matched the entity.
            return SqlMapper.Update("CenterDis.UpdateCenterDis", _CenterDis);
        }

        #endregion

        #region  获得单个实体

        /// <summary>
        /// 获得单个实体。
        /// </summary>
        public Data.Model.CenterDis SearchSingleCenterDis(System.Int64 Id)
        {
            // The Id goes in as the bare parameter value, and the statement is expected to return
            // at most one row.
            Data.Model.CenterDis val = SqlMapper.QueryForObject<Data.Model.CenterDis>("CenterDis.SearchSingleCenterDis", Id);
            return val;
        }
        #endregion

        #region  条件查询方法

        /// <summary>
        /// 根据实体查询列表。
        /// </summary>
        public IList<PageKey> SearchCenterDisByWhere(Data.Model.CenterDis _CenterDis)
        {
            // The entity works as a filter object, and the results are mapped to PageKey rather
            // than CenterDis, so callers get keys and can load the full rows through
            // SearchCenterDisByContent.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("CenterDis.SearchCenterDisByWhere", _CenterDis);
            return list;
        }
        #endregion

        #region  根据Id来查找内容

        /// <summary>
        /// 根据Id来查找内容。
        /// </summary>
        public IList<Data.Model.CenterDis> SearchCenterDisByContent(IList<System.Int64> Ids)
        {
            IList<Data.Model.CenterDis> list = SqlMapper.QueryForList<Data.Model.CenterDis>("CenterDis.SearchCenterDisByContent", Ids);
            return list;
        }
        #endregion

        #region 根据ID查出有多少存在。
        /// <summary>
        /// 根据ID查出数量。
        /// </summary>
        public int SearchCenterDisCount(IList<System.Int64> Ids)
        {
            // The whole Ids list is the single parameter, so comparing the result with Ids.Count
            // shows whether every id exists.
            return SqlMapper.QueryForObject<int>("CenterDis.SearchCenterDisCount", Ids);
        }


        /// <summary>
        /// 获取节点。
        /// </summary>
        /// <param name="Ids">Id集合。</param>
        /// <returns>CenterDis数据集合。</returns>
        public IList<Data.Model.CenterDis> SearchCenterDisById(IList<System.Int64> Ids)
        {
            return SqlMapper.QueryForList<Data.Model.CenterDis>("CenterDis.SearchCenterDisById", Ids);
        }
        #endregion

        #region 坐标接口适配器

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
        ///<param name="Id">主键</param>
        ///<param name="CenterHspId">机构主键</param>
        ///<param name="Status">状态(1启用，5停用)</param>
        ///<returns></returns>
        public int CheckCenterDisExists(System.Int64 Id, IList<System.Int32> CenterHspId, IList<System.Int16> Status)
        {
            // Hashtable keys are case-sensitive names that the statement reads, and each list is
            // passed as a list, so the mapped statement decides how it filters.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Id", Id);
            __dal_temp_dic_.Add("CenterHspId", CenterHspId);
            __dal_temp_dic_.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("CenterDis.CheckCenterDisExists", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
        ///<param name="Id">主键</param>
        ///<param name="CenterHspId">机构主键</param>
        ///<param name="Status">状态(1启用，5停用)</param>
        ///<returns></returns>
        public IList<Data.Model.CenterDis> GetCenterDisInfo(System.Int64 Id, IList<System.Int32> CenterHspId, IList<System.Int16> Status)
        {
            // Builds the same parameter map as CheckCenterDisExists, so one filter can drive both:
            // this method returns the rows and that one returns their count.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Id", Id);
            __dal_temp_dic_.Add("CenterHspId", CenterHspId);
            __dal_temp_dic_.Add("Status", Status);
            return SqlMapper.QueryForList<Data.Model.CenterDis>("CenterDis.GetCenterDisInfo", __dal_temp_dic_);
        }


        #endregion
    }
}
