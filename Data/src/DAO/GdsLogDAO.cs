/*
 * Wraps mapped SQL statements for log records through the inherited SqlMapper: fetch by Id, filter
 * to PageKey rows, batch fetch by Id list, update, insert, count, and Hashtable-filtered existence
 * checks and reads. Results are returned as the mapper produces them, with no transaction or
 * status handling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
	/// <summary>
	/// Uses the SqlMapper inherited from BaseIBatisDao, so this class needs no using directive for
	/// IBatisNet.
	/// </summary>
	public class GdsLogDAO : BaseIBatisDao
	{
		#region ///构造函数
		public GdsLogDAO() : base("SqlMap.config")
		{
		}
		#endregion
		
		#region ///GdsLog数据访问接口
		/// <summary>根据Id查询记录日志配置信息</summary>
		/// <param name="Id">Id</param>
		/// <returns>Data.Model.GdsLog</returns>
		public GdsLog SearchSingleGdsLog(long Id)
		{
			GdsLog _GdsLog;
			// The Id is the whole parameter object, read by the mapped statement as a scalar.
			_GdsLog = SqlMapper.QueryForObject<GdsLog>("GdsLog.SearchSingleGdsLog", Id);
			return _GdsLog;
		}
		/// <summary>根据条件查询记录日志</summary>
		/// <param name="_GdsLog">_GdsLog</param>
		/// <returns>List{T} 记录日志</returns>
		public IList<PageKey> SearchGdsLogByWhere(GdsLog _GdsLog)
		{
			IList<PageKey> _GdsLogList2;
			// Returns PageKey rows, not GdsLog entities; the argument's properties serve as the
			// filter.
			_GdsLogList2 = SqlMapper.QueryForList<PageKey>("GdsLog.SearchGdsLogByWhere", _GdsLog);
			return _GdsLogList2;
		}
		/// <summary>批量查询所需要的记录日志</summary>
		/// <param name="Ids">记录日志Id</param>
		/// <returns>List{GdsLog}</returns>
		public IList<GdsLog> SearchGdsLogByContent(IList<long> Ids)
		{
			IList<GdsLog> _GdsLogList2;
			_GdsLogList2 = SqlMapper.QueryForList<GdsLog>("GdsLog.SearchGdsLogByContent", Ids);
			return _GdsLogList2;
		}
		/// <summary>编辑记录日志资料</summary>
		/// <param name="_GdsLog">记录日志资料实体</param>
		/// <returns>错误代码</returns>
		public int UpdateGdsLog(GdsLog _GdsLog)
		{
			// Returns the affected-row count, so 0 means no log row matched.
			return SqlMapper.Update("GdsLog.UpdateGdsLog", _GdsLog);
		}
		/// <summary>插入记录日志资料</summary>
		/// <param name="_GdsLog">记录日志资料实体</param>
		public void InsertGdsLog(GdsLog _GdsLog)
		{
			SqlMapper.Insert("GdsLog.InsertGdsLog", _GdsLog);
		}
		/// <summary>检查符合条件的记录日志数量</summary>
		/// <param name="Ids">需要检查的记录日志ID集合</param>
		/// <returns>符合更新条件的"记录日志"的数量</returns>
		public int SearchGdsLogCount(IList<long> Ids)
		{
			int _GdsLogCount;
			// Comparing the result with Ids.Count shows whether every listed log row exists.
			_GdsLogCount = SqlMapper.QueryForObject<int>("GdsLog.SearchGdsLogCount", Ids);
			return _GdsLogCount;
		}
		/// <summary>查询记录日志查询基本信息</summary>
		/// <param name="Ids">需要查询的基本信息集合的部门ID</param>
		/// <returns>List{GdsLog} 记录日志集合</returns>
		public IList<GdsLog> SearchGdsLogById(IList<long> Ids)
		{
			IList<GdsLog> _GdsLogList;
			_GdsLogList = SqlMapper.QueryForList<GdsLog>("GdsLog.SearchGdsLogById", Ids);
			return _GdsLogList;
		}

        /// <summary>检查记录日志是否存在</summary>
        /// <param name="Id">所需要插入的记录日志Id</param>
        /// <param name="Level">所需要插入的记录日志Level</param>
        /// <param name="ProductId">所需要插入的记录日志ProductId</param>
        /// <param name="AfterNumber">所需要插入的记录日志AfterNumber</param>
        /// <param name="ChangeNumber">所需要插入的记录日志ChangeNumber</param>
        /// <param name="RelationId">所需要插入的记录日志RelationId</param>
        /// <param name="Type">所需要插入的记录日志Type</param>
        /// <param name="DepId">所需要插入的记录日志DepId</param>
        /// <returns>符合更新条件的记录日志的数量</returns>
        public int CheckGdsLogExists(long Id, IList<short> Level, long ProductId, IList<int> AfterNumber, IList<int> ChangeNumber, long RelationId, IList<short> Type, IList<int> DepId)
        {
            // Level, AfterNumber, ChangeNumber, Type and DepId go in as lists, while Id, ProductId
            // and RelationId are single values. The keys must match the names used in the mapped
            // statement.
            IDictionary _ht = new Hashtable();
            _ht.Add("Id", Id);
            _ht.Add("Level", Level);
            _ht.Add("ProductId", ProductId);
            _ht.Add("AfterNumber", AfterNumber);
            _ht.Add("ChangeNumber", ChangeNumber);
            _ht.Add("RelationId", RelationId);
            _ht.Add("Type", Type);
            _ht.Add("DepId", DepId);
            int _CheckGdsLogExistsCount;
            _CheckGdsLogExistsCount = SqlMapper.QueryForObject<int>("GdsLog.CheckGdsLogExists", _ht);
            return _CheckGdsLogExistsCount;
        }

        /// <summary>查询记录日志基本信息</summary>
        /// <param name="Id">所需要插入的记录日志Id</param>
        /// <param name="Level">所需要插入的记录日志Level</param>
        /// <param name="ProductId">所需要插入的记录日志ProductId</param>
        /// <param name="AfterNumber">所需要插入的记录日志AfterNumber</param>
        /// <param name="ChangeNumber">所需要插入的记录日志ChangeNumber</param>
        /// <param name="RelationId">所需要插入的记录日志RelationId</param>
        /// <param name="Type">所需要插入的记录日志Type</param>
        /// <param name="DepId">所需要插入的记录日志DepId</param>
        /// <param name="TimeLimit">是否缓存</param>
        /// <returns>List{GdsLog} 记录日志集合</returns>
        public IList<GdsLog> GetGdsLogInfo(long Id, IList<short> Level, long ProductId, IList<int> AfterNumber, IList<int> ChangeNumber, long RelationId, IList<short> Type, IList<int> DepId, string TimeLimit = "Cache")
        {
            IDictionary _ht = new Hashtable();
            _ht.Add("Id", Id);
            _ht.Add("Level", Level);
            _ht.Add("ProductId", ProductId);
            _ht.Add("AfterNumber", AfterNumber);
            _ht.Add("ChangeNumber", ChangeNumber);
            _ht.Add("RelationId", RelationId);
            _ht.Add("Type", Type);
            _ht.Add("DepId", DepId);
            // Same filters as CheckGdsLogExists plus TimeLimit, which defaults to "Cache"; rows
            // are returned instead of a count.
            _ht.Add("TimeLimit", TimeLimit);
            IList<GdsLog> _GdsLogList;
            _GdsLogList = SqlMapper.QueryForList<GdsLog>("GdsLog.GetGdsLogInfo", _ht);
            return _GdsLogList;
        }

		#endregion
	}
}
