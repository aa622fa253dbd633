/*
 * Reads and writes registration operation log rows through iBATIS statements under the
 * CenterRegisterLog prefix. The mapper comes from the base DAO, which loads SqlMap.config.
 * Single-value methods pass their argument straight to the statement. The filter methods pack the
 * Id, operator, department lists and type codes into a Hashtable keyed by parameter name. The
 * class holds no fields of its own, so calls are independent and may come in any order.
 */
using System;
using System.Collections.Generic;
using IBatisNet;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
    public class CenterRegisterLogDAO : Data.Common.BaseIBatisDao
    {
        public CenterRegisterLogDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据主键查找体检登记操作流程
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>体检登记操作流程</returns>

		    public Data.Model.CenterRegisterLog SearchSingleCenterRegisterLog(long Id)
        {
            // Passes the bare Id as the parameter; unlike the photo DAO's single lookup, no
            // TimeLimit is sent.
            Data.Model.CenterRegisterLog _CenterRegisterLog = SqlMapper.QueryForObject<Data.Model.CenterRegisterLog>("CenterRegisterLog.SearchSingleCenterRegisterLog", Id);
            return _CenterRegisterLog;
        }

        /// <summary>
        /// 根据查询条件查找体检登记操作流程,分页
        /// </summary>
        /// <param name="_CenterRegisterLog">体检登记操作流程</param>
        /// <returns>体检登记操作流程列表</returns>
        public IList<PageKey> SearchCenterRegisterLogByWhere(Data.Model.CenterRegisterLog _CenterRegisterLog)
        {
            // The log model doubles as the filter object, with its property values feeding the
            // search and paging statement, which returns PageKey rows.
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("CenterRegisterLog.SearchCenterRegisterLogByWhere", _CenterRegisterLog);
            return List;
		}

        /// <summary>
        /// 根据Id集查找体检登记操作流程
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检登记操作流程列表</returns>
        public IList<Data.Model.CenterRegisterLog> SearchCenterRegisterLogByContent(IList<long> Ids)
        {
            IList<Data.Model.CenterRegisterLog> List = SqlMapper.QueryForList<Data.Model.CenterRegisterLog>("CenterRegisterLog.SearchCenterRegisterLogByContent", Ids);
            return List;
        }

		 /// <summary>
        /// 修改体检登记操作流程
        /// </summary>
        /// <param name="_CenterRegisterLog">体检登记操作流程</param>
        /// <returns>-1:更新异常;1:更新正常</returns>
        public int UpdateCenterRegisterLog(Data.Model.CenterRegisterLog _CenterRegisterLog)
        {
            // Returns the row count that Update reports; 0 means the statement matched nothing.
            int i = SqlMapper.Update("CenterRegisterLog.UpdateCenterRegisterLog", _CenterRegisterLog);
            return i;
        }

        /// <summary>
        /// 添加体检登记操作流程
        /// </summary>
        /// <param name="_CenterRegisterLog">体检登记操作流程</param>
        public void InsertCenterRegisterLog(Data.Model.CenterRegisterLog _CenterRegisterLog)
        {
            SqlMapper.Insert("CenterRegisterLog.InsertCenterRegisterLog", _CenterRegisterLog);
        }

	    /// <summary>
        /// 根据Id集查找体检登记操作流程的数量
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检登记操作流程数量</returns>
        public Int32 SearchCenterRegisterLogCount(IList<long> Ids)
        {
            // Scalar count over an Id list; when the Ids are distinct, comparing it with the list
            // length tells whether every Id exists.
            Int32 _result = SqlMapper.QueryForObject<Int32>("CenterRegisterLog.SearchCenterRegisterLogCount", Ids);
            return _result;
        }
		/// <summary>
        /// 根据Id集查找体检登记操作流程
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检登记操作流程列表</returns>
        public IList<Data.Model.CenterRegisterLog> SearchCenterRegisterLogById(IList<long> Ids)
        {
            IList<Data.Model.CenterRegisterLog> List = SqlMapper.QueryForList<Data.Model.CenterRegisterLog>("CenterRegisterLog.SearchCenterRegisterLogById", Ids);
            return List;
        }

		/// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>0不存在，1存在</returns>
        public Int32 CheckCenterRegisterLogExists(long Id,long RegisterId,long OperaId,IList<int> OperaDepId,IList<short> Type)
        {
            // OperaDepId and Type are lists, not single values, so one call can test several
            // departments or type codes; the statement must treat them as collections.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
			ht.Add("RegisterId", RegisterId);
			ht.Add("OperaId", OperaId);
			ht.Add("OperaDepId", OperaDepId);
			ht.Add("Type", Type);

            Int32 _result = SqlMapper.QueryForObject<Int32>("CenterRegisterLog.CheckCenterRegisterLogExists", ht);
            return _result;
        }

		/// <summary>
        /// 根据查询条件查找体检登记操作流程
        /// </summary>
        /// <returns>体检登记操作流程列表</returns>
        public IList<Data.Model.CenterRegisterLog> GetCenterRegisterLogInfo(long Id,long RegisterId,long OperaId,IList<int> OperaDepId,IList<short> Type,string TimeLimit = "Cache")
        {						
			// TimeLimit defaults to "Cache" and is passed on unchanged. The other five keys always
			// go in, even when the caller has nothing to filter on, so either list may arrive as
			// null and the statement must cope with that.
			System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id",Id);
			ht.Add("RegisterId",RegisterId);
			ht.Add("OperaId",OperaId);
			ht.Add("OperaDepId",OperaDepId);
			ht.Add("Type",Type);
			ht.Add("TimeLimit",TimeLimit);
						
            IList<Data.Model.CenterRegisterLog> List = SqlMapper.QueryForList<Data.Model.CenterRegisterLog>("CenterRegisterLog.GetCenterRegisterLogInfo", ht);
            return List;
        }
    }
}
