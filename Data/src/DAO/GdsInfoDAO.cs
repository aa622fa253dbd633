/*
 * Wraps statements in the "GdsInfo" map of the SqlMap.config mapper for records that carry a
 * GdsBasisId, a DepId, a Status and several Warn values. Each method passes its arguments to one
 * named statement and returns the mapper's result; UpdateGdsBasisList is the exception and runs a
 * series of statements. Queries with several filters pack their arguments into a Hashtable keyed
 * by parameter name. The import region reads existing rows for one DepId, and UpdateGdsBasisList
 * writes an update list and an insert list. The export region reads rows for a DepId using
 * single-valued filters.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using Newtonsoft.Json;

namespace Data.DAO
{
    // ------------------------------------------------------------------------
    ///<summary>
    /// 代码生成器
    /// 描述：ORACLE数据 GdsInfo数据访问层
    /// 创建时间：2017/2/17
    /// </summary>
    // ------------------------------------------------------------------------
    public class GdsInfoDAO : BaseIBatisDao
    {

        // ------------------------------------------------------------------------
        /// <summary>
        /// 构造函数
        /// </summary>
        // ------------------------------------------------------------------------
        public GdsInfoDAO()
            : base("SqlMap.config")
        {

        }


        #region 生成代码 

        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询
        /// </summary>
        // ------------------------------------------------------------------------        
        public GdsInfo SearchSingleGdsInfo(long Id) 
        {
                        // The id is the whole parameter object; the mapped result comes back
                        // unchecked.
                        return SqlMapper.QueryForObject<GdsInfo>("GdsInfo.SearchSingleGdsInfo", Id);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成综合查询方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<PageKey> SearchGdsInfoByWhere(GdsInfo _GdsInfo)
        {
            // The entity is the parameter object, so the statement can filter on any of its
            // properties. Results map to PageKey.
            return SqlMapper.QueryForList<PageKey>("GdsInfo.SearchGdsInfoByWhere", _GdsInfo);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询详情方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsInfo> SearchGdsInfoByContent(IList<long> Ids)
        {
                        // The id list is handed to the statement as given.
                        return SqlMapper.QueryForList<GdsInfo>("GdsInfo.SearchGdsInfoByContent", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成update方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int UpdateGdsInfo(GdsInfo _GdsInfo)
        {
                        // Returns the affected-row count. UpdateGdsBasisList runs the same
                        // statement but ignores this count.
                        return SqlMapper.Update("GdsInfo.UpdateGdsInfo", _GdsInfo);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成insert方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public void InsertGdsInfo(GdsInfo _GdsInfo)
        {
                        // The mapper's return value is discarded, so nothing here confirms that
                        // the row was written.
                        SqlMapper.Insert("GdsInfo.InsertGdsInfo", _GdsInfo);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成统计方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int SearchGdsInfoCount(IList<long> Ids)
        {
            // Counts the rows matching the given ids through the statement's own filter.
            return SqlMapper.QueryForObject<int>("GdsInfo.SearchGdsInfoCount", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询简要信息方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsInfo> SearchGdsInfoById(IList<long> Ids)
        {
                        return SqlMapper.QueryForList<GdsInfo>("GdsInfo.SearchGdsInfoById", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成检查是否存在方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int CheckGdsInfoExists(IList<int> Id, IList<int> GdsBasisId, IList<int> WarnHighProf, IList<int> WarnHighDep, IList<int> WarnLowProf, IList<int> WarnLowDep, IList<int> WarnDay, IList<short> Status, IList<int> DepId)
        {
            // Every filter is a list, so the statement can test several values per column.
            // Hashtable accepts null values, so a null list is stored under its key and the
            // statement decides how that is treated.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);			
			hash.Add("GdsBasisId", GdsBasisId);			
			hash.Add("WarnHighProf", WarnHighProf);			
			hash.Add("WarnHighDep", WarnHighDep);			
			hash.Add("WarnLowProf", WarnLowProf);			
			hash.Add("WarnLowDep", WarnLowDep);			
			hash.Add("WarnDay", WarnDay);			
			hash.Add("Status", Status);			
			hash.Add("DepId", DepId);			
            // Returns the integer the statement produces; this wrapper does not interpret it.
            return SqlMapper.QueryForObject<int>("GdsInfo.CheckGdsInfoExists", hash);
        }

        #region 导入 基础数据

        public IList<ComparerM> BasGdsBasisByDepId(int DepId)
        {
            // The integer DepId is the whole parameter object, and rows map to ComparerM.
            return SqlMapper.QueryForList<ComparerM>("GdsInfo.BasGdsBasisByDepId", DepId);
        }

        public int UpdateGdsBasisList(IList<GdsInfo> _Insert, IList<GdsInfo> _Update)
        {
            // No transaction is begun here. An exception midway propagates to the caller after the
            // earlier statements have already run, and a null list throws at its loop.
            foreach (GdsInfo m in _Update)
            {
                // Updates run before inserts, and the per-row update counts are discarded.
                SqlMapper.Update("GdsInfo.UpdateGdsInfo", m);
            }
            foreach (GdsInfo m in _Insert)
            {
                // Each insert's return value is also discarded.
                SqlMapper.Insert("GdsInfo.InsertGdsInfo", m);
            }
            // Always 1 once both loops finish, whatever number of rows they affected.
            return 1;
        }

        public IList<int> GetGdsBasisIdByDepId(int DepId)
        {
            // Returns one int per row the statement yields for the given DepId.
            return SqlMapper.QueryForList<int>("GdsInfo.GetGdsBasisIdByDepId", DepId);
        }

        #endregion

        #region 导出 库存

        public IList<GetInfoByDepId> GetInfoByDepId(int Id, int GdsBasisId, short Status, int DepId)
        {
            // Unlike the list filters in the generated methods, these filters are single values,
            // so each key holds one scalar.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);
            hash.Add("GdsBasisId", GdsBasisId);
            hash.Add("Status", Status);
            hash.Add("DepId", DepId);
            return SqlMapper.QueryForList<GetInfoByDepId>("GdsInfo.GetInfoByDepId", hash);
        }

        public IList<GetDepWarnInfo> GetDepWarnInfo(int GdsBasisId, short NumberStatus, int DepId)
        {
            // Same scalar-filter pattern, with NumberStatus in place of Id and Status. The keys
            // must match the names used in the statement.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("GdsBasisId", GdsBasisId);
            hash.Add("NumberStatus", NumberStatus);
            hash.Add("DepId", DepId);
            return SqlMapper.QueryForList<GetDepWarnInfo>("GdsInfo.GetDepWarnInfo", hash);
        }

        #endregion

        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成检索方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsInfo> GetGdsInfoInfo(IList<int> Id, IList<int> GdsBasisId, IList<int> WarnHighProf, IList<int> WarnHighDep, IList<int> WarnLowProf, IList<int> WarnLowDep, IList<int> WarnDayProf, IList<int> WarnDayDep, IList<short> Status,IList<int> DepId)
        {
            // Mirrors CheckGdsInfoExists, except that the day warning is split into WarnDayProf
            // and WarnDayDep keys and a list of rows comes back.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);			
			hash.Add("GdsBasisId", GdsBasisId);			
			hash.Add("WarnHighProf", WarnHighProf);			
			hash.Add("WarnHighDep", WarnHighDep);			
			hash.Add("WarnLowProf", WarnLowProf);			
			hash.Add("WarnLowDep", WarnLowDep);			
			hash.Add("WarnDayProf", WarnDayProf);			
			hash.Add("WarnDayDep", WarnDayDep);			
			hash.Add("Status", Status);
            hash.Add("DepId", DepId);	
            return SqlMapper.QueryForList<GdsInfo>("GdsInfo.GetGdsInfoInfo", hash);
        }


        #endregion

    }
}
