/*
 * Stores and reads the breakpoint records of quality-control item levels, with each method running
 * one named statement on the base class's SqlMapper. Single values are passed directly as the
 * statement parameter. Multi-field lookups and checks pack their arguments into a Hashtable keyed
 * by field name. The Check methods return the int their statement yields for callers to test, and
 * DelInfo goes through Update rather than Delete.
 */
using Data.Model;
using System.Collections.Generic;
using System;
using Data.Common;
using System.Collections;

namespace Data.DAO
{
	public class QcItemLevelBreakpointDAO : BaseIBatisDao
	{
		public QcItemLevelBreakpointDAO() : base("SqlMap.config")
		{}
		
		/// <summary>
		///  根据ID查询单个质控项目品控图断点接收类型信息对象
		/// </summary>
		/// <param name="Id">ID</param>
		/// <returns>returns QcItemLevelBreakpoint object</returns>
		public QcItemLevelBreakpoint SearchSingleQcItemLevelBreakpoint(Int64 Id)
		{
			// Returns whatever single object the statement maps for this id.
			var _QcItemLevelBreakpoint = SqlMapper.QueryForObject<QcItemLevelBreakpoint>("QcItemLevelBreakpoint.SearchSingleQcItemLevelBreakpoint", Id);

			return _QcItemLevelBreakpoint;
		}
		 
		/// <summary>
		/// 根据查询条件查询所有质控项目品控图断点接收类型信息对象
		/// </summary>
		/// <param name="_QcItemLevelBreakpoint">查询条件</param>
		/// <returns>返回查询对象集合</returns>
		public IList<PageKey> SearchQcItemLevelBreakpointByWhere(QcItemLevelBreakpoint _QcItemLevelBreakpoint)
		{
			// Results are mapped to PageKey, not to QcItemLevelBreakpoint.
			var _QcItemLevelBreakpointList = SqlMapper.QueryForList<PageKey>("QcItemLevelBreakpoint.SearchQcItemLevelBreakpointByWhere", _QcItemLevelBreakpoint);

			return _QcItemLevelBreakpointList;
		}
		
		/// <summary>
		/// 根据从数据库查询所有质控项目品控图断点接收类型信息对象
		/// </summary>
		/// <returns>返回查询对象集合</returns>
		public IList<QcItemLevelBreakpoint> SearchQcItemLevelBreakpointByContent(IList<Int64> Ids)
		{
			// The id list is passed whole as the statement parameter.
			var _QcItemLevelBreakpointList = SqlMapper.QueryForList<QcItemLevelBreakpoint>("QcItemLevelBreakpoint.SearchQcItemLevelBreakpointByContent", Ids);

			return _QcItemLevelBreakpointList;
		}
		
		/// <summary>
		/// 更新质控项目品控图断点接收类型信息对象
		/// </summary>
		/// <param name="_QcItemLevelBreakpoint">需要更新的对象</param>
		/// <returns>执行是否成功</returns>
		public Int32 UpdateQcItemLevelBreakpoint(QcItemLevelBreakpoint _QcItemLevelBreakpoint)
		{
			// Returns the affected-row count from the mapper's Update.
			return SqlMapper.Update("QcItemLevelBreakpoint.UpdateQcItemLevelBreakpoint", _QcItemLevelBreakpoint);
		}
		
		/// <summary>
		/// 向数据表QcItemLevelBreakpoint中插入一条质控项目品控图断点接收类型信息
		/// </summary>
		/// <param name="_QcItemLevelBreakpoint">对象</param>
		public void InsertQcItemLevelBreakpoint(QcItemLevelBreakpoint _QcItemLevelBreakpoint)
		{
			SqlMapper.Insert("QcItemLevelBreakpoint.InsertQcItemLevelBreakpoint", _QcItemLevelBreakpoint);
		}
		
		/// <summary>
		///  根据Ids获取信息条数
		/// </summary>
		/// <param name="Ids">ID</param>
		/// <returns>returns int</returns>
		public Int32 SearchQcItemLevelBreakpointCount(IList<Int64> Ids)
		{
			// Returns the single int the count statement yields for the id list.
			var _QcItemLevelBreakpoint = SqlMapper.QueryForObject<Int32>("QcItemLevelBreakpoint.SearchQcItemLevelBreakpointCount", Ids);

			return _QcItemLevelBreakpoint;
		}
		
		/// <summary>
		///  根据Ids获取信息
		/// </summary>
		/// <param name="Ids">ID列表</param>
		/// <returns>returns QcItemLevelBreakpoint list</returns>
		public IList<QcItemLevelBreakpoint> SearchQcItemLevelBreakpointById(IList<Int64> Ids)
		{
			var _QcItemLevelBreakpointList = SqlMapper.QueryForList<QcItemLevelBreakpoint>("QcItemLevelBreakpoint.SearchQcItemLevelBreakpointById", Ids);

			return _QcItemLevelBreakpointList;
		}

		/// <summary>
		/// 根据ID查询是否存在质控项目品控图断点接收类型信息
		/// </summary>
		/// <param name="Id">ID</param>
        /// <param name="LevelId">品控项目Id</param>
		/// <returns>是否存在</returns>
        public Int32 CheckQcItemLevelBreakpointExists(Int64 Id, Int64 LevelId)
		{
			// The record Id and the LevelId reach the statement together under their own keys, so
			// the check runs against that pair.
			IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
            ht.Add("LevelId", LevelId);

			return SqlMapper.QueryForObject<Int32>("QcItemLevelBreakpoint.CheckQcItemLevelBreakpointExists", ht);
		}

        /// <summary>
        ///  修改信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>returns int</returns>
        public int DelInfo(long Id)
        {
            // This runs through Update, not Delete, so the returned count is the number of rows
            // the update statement changed.
            return SqlMapper.Update("QcItemLevelBreakpoint.DelInfo", Id); ;
        }
        /// <summary>
        ///  根据品控项目Id获取信息
        /// </summary>
        /// <param name="LevelId">品控项目Id列表</param>
        /// <param name="Time">时间</param>
        /// <returns>returns QcItemLevelBreakpointInfo list</returns>
        public IList<QcItemLevelBreakpointInfo> GetInfoByLevelId(IList<long> LevelId,string Time="")
        {
            // LevelId is a whole list stored as one map value. Time is added to the map even when
            // the caller leaves its default.
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("LevelId", LevelId);
            ht.Add("Time", Time);
            var info = SqlMapper.QueryForList<QcItemLevelBreakpointInfo>("QcItemLevelBreakpoint.GetInfoByLevelId", ht);
            return info;
        }
        /// <summary>
        /// 检查时间段数据是否重叠
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="LevelId">品控项目Id</param>
        /// <returns>returns int</returns>
        public int CheckRepeat(string BeginTime, string EndTime, long LevelId)
        {
            IDictionary ht = new System.Collections.Hashtable();
            // Begin and end times are passed as strings, not DateTime values, so they reach the
            // statement in whatever format the caller used. The statement makes the overlap test,
            // and its int result is returned unchanged.
            ht.Add("EndTime", EndTime);
            ht.Add("BeginTime", BeginTime);
            ht.Add("LevelId", LevelId);
            var info = SqlMapper.QueryForObject<int>("QcItemLevelBreakpoint.CheckRepeat", ht);
            return info;
        }

        /// <summary>
        ///  根据LevelType，MachineId，ReagentId，ItemId获取品控项目品控图断点接收类型信息
        /// </summary>
        /// <param name="LevelType">LevelType</param>
        /// <param name="MachineId">MachineId</param>
        /// <param name="ReagentId">ReagentId</param>
        /// <param name="ItemId">ItemId</param>
        /// <returns>returns QcItemLevelBreakpoint list</returns>
        public IList<QcItemLevelBreakpoint> GetInfoByLevelTypeMachineIdReagentId(int LevelType,int MachineId,IList<Int64> ReagentId,int ItemId)
        {
            // ReagentId is a list while the other three filters are single ints, and all four go
            // to the statement in one map.
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("LevelType", LevelType);
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            ht.Add("ItemId", ItemId);
            return SqlMapper.QueryForList<QcItemLevelBreakpoint>("QcItemLevelBreakpoint.GetInfoByLevelTypeMachineIdReagentId", ht);
        }
    }
}
