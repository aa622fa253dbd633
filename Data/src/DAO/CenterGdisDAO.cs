/*
 * Reads and writes rows of the CenterGdis table by naming mapped statements in the "CenterGdis"
 * namespace and passing each one an entity, an id, an id list or a Hashtable of filter values.
 * Every method is a single call on the SqlMapper inherited from BaseIBatisDao, and no state is
 * kept between calls, so the methods can be called in any order. The filter methods rely on their
 * Hashtable keys matching the parameter names in the mapped statements, and the SQL lives in those
 * statements rather than in this class.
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
    /// 机构指引单表Data Access Object 表[CenterGdis]。
    /// </summary>
    public class CenterGdisDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the config file name to BaseIBatisDao, the class that provides the SqlMapper
        /// every method here calls.
        /// </summary>
        public CenterGdisDAO() : base("SqlMap.config")
        {
        }

        #region  插入方法

        /// <summary>
        /// 插入单个实体。
        /// </summary>
        /// <param name="_CenterGdis">实体存储器。</param>
        public void InsertCenterGdis(Data.Model.CenterGdis _CenterGdis)
        {
            // The mapper's result is discarded, so the caller learns nothing back, and any
            // exception from the statement propagates to the caller.
            SqlMapper.Insert("CenterGdis.InsertCenterGdis", _CenterGdis);
        }

        #endregion

        #region  更新方法

        /// <summary>
        /// 更新单个实体。
        /// </summary>
        /// <param name="_CenterGdis">实体存储器。</param>
        public int UpdateCenterGdis(Data.Model.CenterGdis _CenterGdis)
        {
            // Returns the count of affected rows, so a 0 means no row matched the entity that was
            // passed in.
            return SqlMapper.Update("CenterGdis.UpdateCenterGdis", _CenterGdis);
        }

        #endregion

        #region  获得单个实体

        /// <summary>
        /// 获得单个实体。
        /// </summary>
        public Data.Model.CenterGdis SearchSingleCenterGdis(System.Int64 Id)
        {
            Data.Model.CenterGdis val = SqlMapper.QueryForObject<Data.Model.CenterGdis>("CenterGdis.SearchSingleCenterGdis", Id);
            return val;
        }
        #endregion

        #region  条件查询方法

        /// <summary>
        /// 根据实体查询列表。
        /// </summary>
        public IList<PageKey> SearchCenterGdisByWhere(Data.Model.CenterGdis _CenterGdis)
        {
            // The entity acts as a filter object, and the result rows are mapped to PageKey, so
            // callers get keys and can load the full rows with SearchCenterGdisByContent.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("CenterGdis.SearchCenterGdisByWhere", _CenterGdis);
            return list;
        }
        #endregion

        #region  根据Id来查找内容

        /// <summary>
        /// 根据Id来查找内容。
        /// </summary>
        public IList<Data.Model.CenterGdis> SearchCenterGdisByContent(IList<System.Int64> Ids)
        {
            IList<Data.Model.CenterGdis> list = SqlMapper.QueryForList<Data.Model.CenterGdis>("CenterGdis.SearchCenterGdisByContent", Ids);
            return list;
        }
        #endregion

        #region 根据ID查出有多少存在。
        /// <summary>
        /// 根据ID查出数量。
        /// </summary>
        public int SearchCenterGdisCount(IList<System.Int64> Ids)
        {
            // The Ids list is one parameter, and a result below Ids.Count means some ids have no
            // row.
            return SqlMapper.QueryForObject<int>("CenterGdis.SearchCenterGdisCount", Ids);
        }


        /// <summary>
        /// 获取节点。
        /// </summary>
        /// <param name="Ids">Id集合。</param>
        /// <returns>CenterGdis数据集合。</returns>
        public IList<Data.Model.CenterGdis> SearchCenterGdisById(IList<System.Int64> Ids)
        {
            return SqlMapper.QueryForList<Data.Model.CenterGdis>("CenterGdis.SearchCenterGdisById", Ids);
        }
        #endregion

        #region 坐标接口适配器

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
        ///<param name="Id">主键</param>
        ///<param name="CenterHspId">机构主键</param>
        ///<param name="HspId">机构主键</param>
        ///<param name="Status">状态(1启用，5停用)</param>
        ///<returns></returns>
        public int CheckCenterGdisExists(System.Int64 Id, IList<System.Int32> CenterHspId, IList<System.Int32> HspId, IList<System.Int16> Status)
        {
            // CenterHspId, HspId and Status are lists, while Id is a single value. Each goes in
            // under the key name the statement reads, and the mapped statement decides how each
            // list filters.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Id", Id);
            __dal_temp_dic_.Add("CenterHspId", CenterHspId);
            __dal_temp_dic_.Add("HspId", HspId);
            __dal_temp_dic_.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("CenterGdis.CheckCenterGdisExists", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
        ///<param name="Id">主键</param>
        ///<param name="CenterHspId">机构主键</param>
        ///<param name="HspId">机构主键</param>
        ///<param name="Status">状态(1启用，5停用)</param>
        ///<returns></returns>
        public IList<Data.Model.CenterGdis> GetCenterGdisInfo(System.Int64 Id, IList<System.Int32> CenterHspId, IList<System.Int32> HspId, IList<System.Int16> Status)
        {
            // Uses the same keys as CheckCenterGdisExists, so one filter gives the rows here and
            // their count there.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Id", Id);
            __dal_temp_dic_.Add("CenterHspId", CenterHspId);
            __dal_temp_dic_.Add("HspId", HspId);
            __dal_temp_dic_.Add("Status", Status);
            return SqlMapper.QueryForList<Data.Model.CenterGdis>("CenterGdis.GetCenterGdisInfo", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
        ///<param name="CenterHspId">机构主键</param>
        ///<param name="HspId">个人客户主键</param>
        ///<param name="DictFeeId">项目字典主键</param>
        ///<returns></returns>
        public IList<Data.Model.GetCenterGdisInfoByDictFeeId> GetCenterGdisInfoByDictFeeId(System.Int32 CenterHspId, System.Int32 HspId, System.Int64 DictFeeId)
        {
            // All three values are single scalars here rather than lists, and each result row is
            // mapped to GetCenterGdisInfoByDictFeeId instead of CenterGdis.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("CenterHspId", CenterHspId);
            __dal_temp_dic_.Add("HspId", HspId);
            __dal_temp_dic_.Add("DictFeeId", DictFeeId);
            return SqlMapper.QueryForList<Data.Model.GetCenterGdisInfoByDictFeeId>("CenterGdis.GetCenterGdisInfoByDictFeeId", __dal_temp_dic_);
        }


        #endregion
    }
}
