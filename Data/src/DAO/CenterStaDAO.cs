/*
 * Reads, writes and deletes exam statistics rows through iBATIS statements under the CenterSta
 * prefix, with the mapper that the base DAO loads from SqlMap.config. Single lookups, updates,
 * inserts, counts and the delete pass their argument straight to the statement. The existence
 * check and the filtered lookup pack Id, Status and Type into a Hashtable keyed by parameter name.
 * The class adds no fields, so calls are independent and need no order.
 */
using System;
using System.Collections.Generic;
using IBatisNet;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
    public class CenterStaDAO : Data.Common.BaseIBatisDao
    {
        public CenterStaDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据主键查找体检统计
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>体检统计</returns>

		    public Data.Model.CenterSta SearchSingleCenterSta(long Id)
        {
            // Passes the bare Id; the result is the one mapped statistics row.
            Data.Model.CenterSta _CenterSta = SqlMapper.QueryForObject<Data.Model.CenterSta>("CenterSta.SearchSingleCenterSta", Id);
            return _CenterSta;
        }

        /// <summary>
        /// 根据查询条件查找体检统计,分页
        /// </summary>
        /// <param name="_CenterSta">体检统计</param>
        /// <returns>体检统计列表</returns>
        public IList<PageKey> SearchCenterStaByWhere(Data.Model.CenterSta _CenterSta)
        {
            // The model itself is the filter object, and results are PageKey rows for paging.
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("CenterSta.SearchCenterStaByWhere", _CenterSta);
            return List;
		}

        /// <summary>
        /// 根据Id集查找体检统计
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检统计列表</returns>
        public IList<Data.Model.CenterSta> SearchCenterStaByContent(IList<long> Ids)
        {
            IList<Data.Model.CenterSta> List = SqlMapper.QueryForList<Data.Model.CenterSta>("CenterSta.SearchCenterStaByContent", Ids);
            return List;
        }

		 /// <summary>
        /// 修改体检统计
        /// </summary>
        /// <param name="_CenterSta">体检统计</param>
        /// <returns>-1:更新异常;1:更新正常</returns>
        public int UpdateCenterSta(Data.Model.CenterSta _CenterSta)
        {
            // Returns the affected-row count from Update, which is 0 when nothing matched.
            int i = SqlMapper.Update("CenterSta.UpdateCenterSta", _CenterSta);
            return i;
        }

        /// <summary>
        /// 添加体检统计
        /// </summary>
        /// <param name="_CenterSta">体检统计</param>
        public void InsertCenterSta(Data.Model.CenterSta _CenterSta)
        {
            SqlMapper.Insert("CenterSta.InsertCenterSta", _CenterSta);
        }

	    /// <summary>
        /// 根据Id集查找体检统计的数量
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检统计数量</returns>
        public Int32 SearchCenterStaCount(IList<long> Ids)
        {
            // Counts rows for an Id list; when the Ids are distinct, comparing the result with the
            // list length shows whether all of them exist.
            Int32 _result = SqlMapper.QueryForObject<Int32>("CenterSta.SearchCenterStaCount", Ids);
            return _result;
        }
		/// <summary>
        /// 根据Id集查找体检统计
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检统计列表</returns>
        public IList<Data.Model.CenterSta> SearchCenterStaById(IList<long> Ids)
        {
            IList<Data.Model.CenterSta> List = SqlMapper.QueryForList<Data.Model.CenterSta>("CenterSta.SearchCenterStaById", Ids);
            return List;
        }

		/// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>0不存在，1存在</returns>
        public Int32 CheckCenterStaExists(long Id,IList<short> Status,IList<short> Type)
        {
            // Status and Type are lists, so several codes can be tested in one call; all three
            // keys are always present, even when a list is null.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
			ht.Add("Status", Status);
			ht.Add("Type", Type);

            Int32 _result = SqlMapper.QueryForObject<Int32>("CenterSta.CheckCenterStaExists", ht);
            return _result;
        }

		/// <summary>
        /// 根据查询条件查找体检统计
        /// </summary>
        /// <returns>体检统计列表</returns>
        public IList<Data.Model.CenterSta> GetCenterStaInfo(long Id,IList<short> Status,IList<short> Type)
        {						
			// Takes the same three keys as CheckCenterStaExists, but returns the matching rows
			// instead of a scalar.
			System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id",Id);
			ht.Add("Status",Status);
			ht.Add("Type",Type);
						
            IList<Data.Model.CenterSta> List = SqlMapper.QueryForList<Data.Model.CenterSta>("CenterSta.GetCenterStaInfo", ht);
            return List;
        }

        /// <summary>
        /// Deletes by a single Id passed as the bare parameter and returns the count that Delete
        /// reports, so 0 means no row was removed.
        /// </summary>
        public Int32 DeleteCenterStaInfo(long Id)
        {
            return SqlMapper.Delete("CenterSta.DeleteCenterStaInfo", Id);
        }
    }
}
